/// <summary>
/// A UI page holding a reward listener that ClearListener sets back to null.
/// </summary>
public class CardPanel : UIBoxBase
{
    private IOnGetRewardFinish mListener;

    public void ClearListener()
    {
        mListener = null;
    }
}
