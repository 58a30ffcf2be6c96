/*
 * Splits an '@'-joined order and trade id string and reports whether the pair is usable.
 */
using UnityEngine;

class IAPPair
{
	private const string DEFAULT_FAILED_CODE = "00000000000000000000";		//校验失败值
	public  string mOrderId = string.Empty;		//定单号
	public  string mTradeId	= string.Empty;		//交易号

	public IAPPair(string str)
	{
		// Extra segments are ignored, e.g. "A@B@C" gives order A, trade B; fewer than two leaves
		// both empty.
		string[] splitArray = str.Split("@"[0]);
		if(splitArray == null || splitArray.Length < 2)
		{ 
			return;
		}
		mOrderId = splitArray[0];
		mTradeId = splitArray[1];
	}

	/*
	校验IAP单是否生效
	*/
	public bool IsVaild()
	{
		bool ret = !string.IsNullOrEmpty(mOrderId);
		if(ret)
		{
			// Valid needs a non-empty order id and a trade id other than the failure constant.
			return mTradeId == DEFAULT_FAILED_CODE ? false : true;
		}
		return ret;
	}
}
