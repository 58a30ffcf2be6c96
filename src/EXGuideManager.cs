/// <summary>
/// Whether the tutorial is done, kept in the player's data.
/// </summary>
public class EXGuideManager : SingletonNoMono<EXGuideManager>
{
    public bool IsAllFinish()
    {
        return DataCenter.Instance.PlayerData.GuideFinish;
    }

    public void SetAllFinish()
    {
        DataCenter.Instance.PlayerData.GuideFinish = true;
        DataCenter.Instance.PlayerData.SaveConfigData();
    }
}
