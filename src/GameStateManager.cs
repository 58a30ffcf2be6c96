/// <summary>
/// Holds the current game state and moves between states.
/// </summary>
public class GameStateManager : SingletonNoMono<GameStateManager>
{
    public GameState pCurrentGS { get; private set; }

    public void ChangeGS<T>() where T : GameState, new()
    {
        if (pCurrentGS != null)
            pCurrentGS.OnLeave();
        pCurrentGS = new T();
        pCurrentGS.OnEnter();
    }
}
