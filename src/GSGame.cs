using UnityEngine;

/// <summary>
/// The playing state: the game's own panel with the tutorial over it.
/// </summary>
public class GSGame : GameState
{
    public override void OnEnter()
    {
        Application.LoadLevel("GameScreen");
        CreateAndGetUIPage<GamePanel>().Show();
        CreateAndGetUIPage<EXGuidePanel>().Show();
    }
}
