/// <summary>
/// A plain singleton holding one setting, endlessModelUnlock, which defaults to 6.
/// </summary>
public class GameGlobalData : SingletonNoMono<GameGlobalData>
{
    public int endlessModelUnlock = 6;
}
