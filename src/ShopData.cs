/// <summary>
/// A gift package's art, title, cost hint and the in-app product it pays with.
/// </summary>
public class ShopData
{
    public string baseMapId;
    public string giftTitleId;
    public string costHintId;
    public string artId;
    public int payAction;
}
