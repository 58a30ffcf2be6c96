using UnityEngine;

/// <summary>
/// The game's bridge to the publisher SDK: each call asks the current Android activity by its own name.
/// </summary>
public class SystemCaller : SingletonNoMono<SystemCaller>
{
    private AndroidJavaObject mActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

    public int StartPanelTime() { return mActivity.Call<int>("StartPanelTime"); }

    public int V_Image_Function() { return mActivity.Call<int>("V_Image_Function"); }

    public int OSneeds_Function() { return mActivity.Call<int>("OSneeds_Function"); }

    public int FingerCtl_Function() { return mActivity.Call<int>("FingerCtl_Function"); }

    public int PublishMentGame() { return mActivity.Call<int>("PublishMentGame"); }

    public int DropC_Function() { return mActivity.Call<int>("DropC_Function"); }

    public int DropD_Function() { return mActivity.Call<int>("DropD_Function"); }

    public int PackageType() { return mActivity.Call<int>("PackageType"); }

    public float PackageDelayTime() { return mActivity.Call<float>("PackageDelayTime"); }

    public void OSneedsWo_SilentUserCheck() { mActivity.Call("OSneedsWo_SilentUserCheck"); }

    public void MoreGameStart_Function() { mActivity.Call("MoreGameStart_Function"); }

    public void QuitGame() { mActivity.Call("QuitGame"); }

    /// <summary>
    /// Asks the SDK to pay; it answers on PurchaseManager's OnPayResult.
    /// </summary>
    public void Pay(string platformCode)
    {
        mActivity.Call("Pay", platformCode, PurchaseManager.Instance.name, "OnPayResult");
    }
}
