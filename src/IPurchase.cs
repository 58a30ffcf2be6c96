/// <summary>
/// PurchaseManager's OnPayResult tells these listeners how each payment ended.
/// </summary>
public interface IPurchase
{
    void onPurchaseSuccessed(int type);
    void onPurchaseFailed();
}
