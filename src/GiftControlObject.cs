using DataState;
using UnityEngine;

/// <summary>
/// The gift package panel's parts, its effects and its two click locks.
/// </summary>
public class GiftControlObject
{
    public UIImage GiftBG;
    public UIImage BGTitle;
    public UIImage PayInfo;
    public UIImage InfoDetail;
    public UIImage InfoDetail_small;
    public UIImage ButtonInfo;
    public UIImage LinquBtnSpace;
    public UIButton SureBtn;
    public UIButton CancelBtn;
    public UIText TXTID;
    public Transform EffectTf;
    public Transform EffectTf2;
    public Transform EffectTf3;
    public Transform EffectTf_Btn;
    public Transform EffectTf_Bg;
    public int EffectTfID;
    public PackagePaymentInfo ppInfo;
    public bool SureClick;
    public bool InfoDetail_small_lock;
    public Vector3 org_pos;
    public Vector3 small_pos;
    private bool mInited;

    public void Init(RolePackagePanel panel)
    {
        if (mInited)
            return;
        mInited = true;
        org_pos = SureBtn.transform.localPosition;
        small_pos = org_pos + new Vector3(0f, -120f, 0f);
    }

    public void StartEffect()
    {
        SetEffects(true);
        EffectTfID = MiscUIAnimationManager.Instance.PlayEffect(EffectTf_Btn);
    }

    public void StopEffect()
    {
        SetEffects(false);
    }

    private void SetEffects(bool show)
    {
        EffectTf.gameObject.SetActive(show);
        EffectTf2.gameObject.SetActive(show);
        EffectTf3.gameObject.SetActive(show);
        EffectTf_Bg.gameObject.SetActive(show);
    }

    /// <summary>
    /// The price and the button's label show for the package types whose buy button orders (0 and 1).
    /// </summary>
    public void PayInfoWithButtonControl()
    {
        int type = SingletonNoMono<SystemCaller>.Instance.PackageType();
        PayInfo.gameObject.SetActive(type == 0 || type == 1);
        ButtonInfo.gameObject.SetActive(type == 0 || type == 1);
    }

    // Turns the light behind the gift at 90 degrees a second, also while the game is paused.
    public void TimeControl()
    {
        EffectTf.Rotate(0f, 0f, 90f * Time.unscaledDeltaTime);
    }
}
