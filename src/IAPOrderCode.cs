/*
 * Mutable order record whose copy constructor duplicates all three fields into a new instance.
 */
using UnityEngine;

class IAPOrderCode
{
	public string mTargetCode = string.Empty;
	public int mOrderType = 0;
	public bool mOrdered = false;
	
	public IAPOrderCode(){}

	public IAPOrderCode(IAPOrderCode other)
	{
		mTargetCode = other.mTargetCode;
		mOrderType = other.mOrderType;
		mOrdered = other.mOrdered;
	}

}
