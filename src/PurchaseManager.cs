using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Orders in-app products through the publisher SDK and tells its listeners how each payment ended.
/// </summary>
public class PurchaseManager : MonoSingleton<PurchaseManager>
{
    private const int CoinId = 1;
    private const int GemId = 2;

    private List<IPurchase> mListeners = new List<IPurchase>();
    private OrderUnit mOrder;

    public void RegisterNotify(IPurchase listener)
    {
        if (!mListeners.Contains(listener))
            mListeners.Add(listener);
    }

    public void UnRegisterNotify(IPurchase listener)
    {
        mListeners.Remove(listener);
    }

    public void OrderItem(int action)
    {
        mOrder = new OrderUnit();
        mOrder.SetUnit(ConfigDataT<IAPCodeUnit>.dataMap[action]);
        SingletonNoMono<SystemCaller>.Instance.Pay(mOrder.mUnit.mPlatformCode);
    }

    /// <summary>
    /// The SDK's answer, "orderId@tradeId". Listeners may register or leave while told, so a copy is told.
    /// </summary>
    public void OnPayResult(string result)
    {
        List<IPurchase> listeners = new List<IPurchase>(mListeners);
        if (new IAPPair(result).IsVaild())
        {
            // The order keeps no rewards: they come from the product's table.
            IAPCodeUnit product = ConfigDataT<IAPCodeUnit>.dataMap[mOrder.mUnit.mAction];
            PlayerData data = DataCenter.Instance.PlayerData;
            data.AllAdd(CoinId, product.mGiveCoin);
            data.AllAdd(GemId, product.mGiveGem);
            DataCenter.Instance.PlayerData = data;
            foreach (IPurchase listener in listeners)
                listener.onPurchaseSuccessed(product.mAction);
        }
        else
        {
            foreach (IPurchase listener in listeners)
                listener.onPurchaseFailed();
        }
    }
}
