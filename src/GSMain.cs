using System;
using UnityEngine;

/// <summary>
/// The menus' state: it opens on the start screen, or on the page asked for by JumpToUI.
/// </summary>
public class GSMain : GameState
{
    private static Type mJumpUI;

    public static void JumpToUI(Type page)
    {
        mJumpUI = page;
    }

    public override void OnEnter()
    {
        Application.LoadLevel("MainScreen");
        if (mJumpUI != null)
        {
            UIBoxBase page = CreateAndGetUIPage(mJumpUI);
            mJumpUI = null;
            page.Show();
        }
        else
            CreateAndGetUIPage<NewMainPanel>().Show();
    }
}
