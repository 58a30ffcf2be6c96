/*
 * Pairs an order type with its own copy of a purchase unit.
 */
using UnityEngine;

class OrderUnit
{
	public IAPCodeUnit mUnit;
	public int mOrderType;

    public void SetUnit(IAPCodeUnit unit)
    {
        // A new unit keeps later field changes on the caller's object out of this order; unit
        // fields not copied here keep their defaults.
        mUnit = new IAPCodeUnit();
        mUnit.mCode = unit.mCode;
        mUnit.mPlatformCode = unit.mPlatformCode;
        mUnit.mAction = unit.mAction;
        mUnit.mValue = unit.mValue;
        mUnit.mDesc = unit.mDesc;
    }
}
