namespace UGUI
{
    /// <summary>
    /// A button with two marks: "Had" once its reward is taken, "Dot" while it waits.
    /// </summary>
    public class UIButtonDot2 : UIButton
    {
        public void ShowAndHide(bool had)
        {
            transform.Find("Had").gameObject.SetActive(had);
            transform.Find("Dot").gameObject.SetActive(!had);
        }
    }
}
