/// <summary>
/// GetPropPanel's OK button tells this listener that a shown reward is finished.
/// </summary>
public interface IOnGetRewardFinish
{
    void onFinish();
}
