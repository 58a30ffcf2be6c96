using UnityEngine;

/// <summary>
/// The rush mode page; its return button leads back to the main menu.
/// </summary>
public class RushModPanel : UIBoxBase
{
    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("ReturnBtn").OnBindEventClick(OnReturn);
    }

    void OnReturn(GameObject go)
    {
        Hide();
        MainPanel panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<MainPanel>(null);
        if (null != panel)
            panel.Show();
    }
}
