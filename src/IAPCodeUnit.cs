/*
 * Plain data record for one purchase code entry; OrderUnit.SetUnit copies only its first five
 * fields.
 */
using UnityEngine;

public class IAPCodeUnit
{
    public string mCode;
    public string mPlatformCode;
    public int mAction;
    public string mValue;
    public string mDesc;
    public int mVal;
    public int mGiveCoin;
    public int mGiveGem;
    public string mGiftName;
    public long mPrice;
}
