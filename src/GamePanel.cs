/// <summary>
/// The in-game controls; the tutorial hides the jump and attack buttons until it has shown them.
/// </summary>
public class GamePanel : UIBoxBase
{
    public void StartGuideUI()
    {
        SetGameButtons(false);
    }

    public void FinishGuideUI()
    {
        SetGameButtons(true);
    }

    private void SetGameButtons(bool show)
    {
        transform.Find("JumpBtn").gameObject.SetActive(show);
        transform.Find("AttackBtn").gameObject.SetActive(show);
    }
}
