/*
 * Opens tip and gift package pop-ups as pages of the current game state, and passes one purchase
 * result back to the gift's caller. GiftClick stores the callback and registers with
 * PurchaseManager. The next success or failure unregisters, clears the stored callback and calls
 * it with true or false.
 */
using System;
using DataState;

/// <summary>
/// Opens the shared pop-ups: tips and gift packages.
/// </summary>
public class UIManager : SingletonNoMono<UIManager>, IPurchase
{
    private Action<bool> mGiftCallback;

    public void ShowTip(UIBoxBase from, Action callback, EnumDataDef.TipType type, string info)
    {
        TipPanel panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<TipPanel>(new TipData(type, info, callback), from);
        if (null != panel)
            panel.Show();
    }

    /// <summary>
    /// Shows the gift package; with a callback, the next purchase result calls it once.
    /// </summary>
    public void GiftClick(int shopId, Action<bool> callback, int jumpFlag)
    {
        PackagePaymentInfo info = new PackagePaymentInfo();
        info.ShopID = shopId;
        info.payAction = ConfigDataT<ShopData>.dataMap[shopId].payAction;
        info.JumpFlag = jumpFlag;
        RolePackagePanel panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<RolePackagePanel>(info);
        if (null != panel)
            panel.Show();
        if (callback != null)
        {
            // If GiftClick runs again before a result arrives, the new callback replaces the old
            // one, so only the latest is called. RegisterNotify adds this listener only once.
            mGiftCallback = callback;
            PurchaseManager.Instance.RegisterNotify(this);
        }
    }

    public void onPurchaseSuccessed(int type)
    {
        GiftResult(true);
    }

    public void onPurchaseFailed()
    {
        GiftResult(false);
    }

    private void GiftResult(bool success)
    {
        PurchaseManager.Instance.UnRegisterNotify(this);
        // The field is cleared before the call, so a callback that opens another gift can store
        // its own callback without it being wiped.
        Action<bool> callback = mGiftCallback;
        mGiftCallback = null;
        if (callback != null)
            callback(success);
    }
}
