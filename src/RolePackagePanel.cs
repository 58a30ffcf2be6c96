/*
 * A pop-up for buying a gift package. OnCreate caches its UI parts into GConOB once. Each OnShow
 * resets the click state, pauses the game while in GameScreen and registers for purchase
 * callbacks. SetStateData fills the images from the ShopData row for the package and picks the
 * large or small layout by PackageType. A click on the confirm button sets a flag, and Update
 * turns that flag into a single order. The purchase callbacks either hide the panel or unlock it
 * so the player can retry.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using EnumDataDef;
using DataState;

/// <summary>
/// 状态数据发生变化时，需要更新UI表现调用的方法放在SetStateData(object data)中。
/// </summary>
public class RolePackagePanel : UIBoxBase, IPurchase
{
    GiftControlObject GConOB = new GiftControlObject();

    private float buyTime = 0;
    private bool sureClick = false;
    //游戏对象创建时的初始化工作放在这里
    protected override void OnCreate()
    {
        base.OnCreate();

        // Every later call goes through these cached references, so each path must exist under the
        // panel's prefab.
        GConOB.GiftBG = GetElement<UIImage>("BG/BG2");
        GConOB.SureBtn = GetElement<UIButton>("SureBtn");
        GConOB.SureBtn.OnBindEventClick(ButtonClick);
        GConOB.CancelBtn = GetElement<UIButton>("CancelBtn");
        GConOB.CancelBtn.OnBindEventClick(ButtonClick);
        GConOB.BGTitle = GetElement<UIImage>("BGTitle");
        GConOB.PayInfo = GetElement<UIImage>("PayInfo");
        GConOB.InfoDetail = GetElement<UIImage>("InfoDetail");
        GConOB.InfoDetail_small = GetElement<UIImage>("InfoDetail_small");
        GConOB.ButtonInfo = GetElement<UIImage>("SureBtn/Img");
        GConOB.TXTID = GetElement<UIText>("ID");
        GConOB.EffectTf = transform.Find("BG/Effect");
        GConOB.EffectTf2 = transform.Find("BG/Effect2");
        GConOB.EffectTf3 = transform.Find("BG/Effect3");
        GConOB.EffectTf_Btn = transform.Find("SureBtn/Effect");
        GConOB.EffectTf_Bg = transform.Find("BG/EffectBg");
        GConOB.LinquBtnSpace = GetElement<UIImage>("SureBtn/BtnSpace");
    }

    //每次show时的初始化工作放在这里
    protected override void OnShow()
    {
        base.OnShow();
        OnShow_Init();
        if (Application.loadedLevelName == "GameScreen")
        {
            TimeManager.Instance.GamePause();
        }

        PurchaseManager.Instance.RegisterNotify(this);
    }
    private void OnShow_Init()
    {
        GConOB.Init(this);

        // The state is cleared on both show and hide, so a reused panel never starts with a
        // pending or locked click.
        buyTime = 0f;
        sureClick = false;
        GConOB.SureClick = false;
        GConOB.InfoDetail_small_lock = false;

        GConOB.StartEffect();

        GConOB.PayInfoWithButtonControl();

    }
    //每次Hide时的重置工作放在这里
    protected override void OnHide()
    {
        base.OnHide();

        buyTime = 0f;
        sureClick = false;
        GConOB.SureClick = false;
        GConOB.InfoDetail_small_lock = false;

        GConOB.StopEffect();
        MiscUIAnimationManager.Instance.StopEffect(GConOB.EffectTfID);

        if (Application.loadedLevelName == "GameScreen")
        {
            // The game resumes only when neither a shown PausePanel nor a shown ReBornPanel
            // exists. A missing page counts as not shown, through Unity's object-to-bool null
            // test.
            if (!(GameStateManager.Instance.pCurrentGS.GetUIPage<PausePanel>() && GameStateManager.Instance.pCurrentGS.GetUIPage<PausePanel>().pIsShow)
                && !(GameStateManager.Instance.pCurrentGS.GetUIPage<ReBornPanel>() && GameStateManager.Instance.pCurrentGS.GetUIPage<ReBornPanel>().pIsShow))
            {
                TimeManager.Instance.GameResume();
            }
        }
        PurchaseManager.Instance.UnRegisterNotify(this);
    }


    private void Update()
    {
        GConOB.TimeControl();
        if (sureClick)
        {
            // Unscaled time lets the delay keep counting however Time.timeScale is set.
            buyTime += Time.unscaledDeltaTime;
            // With PackageType 1, the order waits until PackageDelayTime seconds have passed, for
            // example 1.5, after the click. With PackageType 0 it fires on the next frame. For any
            // other value the flag stays set and nothing is ordered.
            if (buyTime >= SingletonNoMono<SystemCaller>.Instance.PackageDelayTime() && SingletonNoMono<SystemCaller>.Instance.PackageType() == 1)
            {
                sureClick = false;
                SureButtonClick();
            }
            else if (SingletonNoMono<SystemCaller>.Instance.PackageType() == 0)
            {
                sureClick = false;
                SureButtonClick();
            }
        }

    }

    public override void SetStateData(object data, UIBoxBase box = null)
    {
        // The data must be a PackagePaymentInfo. Any other type leaves ppInfo null, and the ShopID
        // read below then throws.
        GConOB.ppInfo = data as PackagePaymentInfo;
        int id = GConOB.ppInfo.ShopID;
        GConOB.TXTID.SetText(id.ToString());

        // 设置内容
        GConOB.GiftBG.SetSprit(ObjectLoader.GetSpriteBySpriteHolder("Image/CommonIcon/" + ConfigDataT<ShopData>.dataMap[id].baseMapId));
        GConOB.BGTitle.SetSprit(ObjectLoader.GetSpriteBySpriteHolder("Image/CommonIcon/" + ConfigDataT<ShopData>.dataMap[id].giftTitleId));
        GConOB.PayInfo.SetSprit(ObjectLoader.GetSpriteBySpriteHolder("Image/ShopPanel/" + ConfigDataT<ShopData>.dataMap[id].costHintId));
        // Both detail images are hidden first, so only the one chosen by PackageType ends up
        // visible.
        GConOB.InfoDetail.gameObject.SetActive(false);
        GConOB.InfoDetail_small.gameObject.SetActive(false);
        if (SingletonNoMono<SystemCaller>.Instance.PackageType() == 0)
        {
            // 设置btn样式：大（原来）
            GConOB.SureBtn.GetComponent<Image>().overrideSprite = ObjectLoader.GetSpriteBySpriteHolder("Image/CommonIcon/packageNewBtn");
            // org_pos and small_pos are supplied by GConOB, which places the confirm button to
            // match the chosen layout.
            GConOB.SureBtn.SetPosition(GConOB.org_pos);
            // 设置礼包样式：大（原来）
            GConOB.InfoDetail.SetSprit(ObjectLoader.GetSpriteBySpriteHolder("Image/CommonIcon/" + ConfigDataT<ShopData>.dataMap[id].artId));
            // 显示大礼包
            GConOB.InfoDetail.gameObject.SetActive(true);
        }
        else
        {
            // 设置btn样式：小
            GConOB.SureBtn.GetComponent<Image>().overrideSprite = ObjectLoader.GetSpriteBySpriteHolder("Image/CommonIcon/packageNewBtn_small");
            GConOB.SureBtn.SetPosition(GConOB.small_pos);
            // 设置礼包样式：小
            GConOB.InfoDetail_small.SetSprit(ObjectLoader.GetSpriteBySpriteHolder("Image/CommonIcon/" + ConfigDataT<ShopData>.dataMap[id].artId + "_small"));
            // 显示小礼包
            GConOB.InfoDetail_small.gameObject.SetActive(true);
        }
    }


    private void ButtonClick(GameObject go)
    {
        // The first click on either button sets this lock. Further clicks are then ignored until
        // onPurchaseFailed, OnShow or OnHide clears it, so Cancel cannot close the panel while an
        // order is pending.
        if (!GConOB.InfoDetail_small_lock)
        {
            GConOB.InfoDetail_small_lock = true;
            if (go.name.Equals("CancelBtn"))
            {
                AudioManager.Instance.PlayAudio("UI_common_close", DataCenter.Instance.PlayerData.UICameraTrans, false, true, EnumDataDef.AudioType.Sound, 0, 1);
                // With JumpFlag 1, the panel hides itself and then opens ReBornPanel. Its OnHide
                // runs before the revive page is shown.
                if (GConOB.ppInfo.JumpFlag == 1)
                {
                    Hide();
                    ReBornPanel reBornPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<ReBornPanel>();
                    if (null != reBornPanel)
                    {
                        reBornPanel.Show();
                    }
                }
                else
                {
                    Hide();
                }

            }
            else if (go.name.Equals("SureBtn"))
            {
                // Only the flag is set here. Update places the order so that PackageType can add a
                // delay.
                sureClick = true;
            }
        }

    }

    private void SureButtonClick()
    {
        // A second guard alongside the click lock, so OrderItem runs at most once until a failure
        // resets it.
        if (!GConOB.SureClick)
        {
            GConOB.SureClick = true;
            AudioManager.Instance.PlayAudio("UI_common_button", DataCenter.Instance.PlayerData.UICameraTrans, false, true, EnumDataDef.AudioType.Sound, 0, 1);
            // The result comes back through onPurchaseSuccessed or onPurchaseFailed, because
            // OnShow registered this panel with PurchaseManager.
            PurchaseManager.Instance.OrderItem((int)GConOB.ppInfo.payAction);
        }
    }
    public void RolePackageSendCoods()
    {
        PetDataHandle phandle = DataCenter.Instance.PetDataHandle;
        PlayerData data = DataCenter.Instance.PlayerData;

        DataCenter.Instance.PlayerData = data;
        DataCenter.Instance.PetDataHandle = phandle;
    }

    public void onPurchaseSuccessed(int type)
    {
        RolePackageSendCoods();
        Hide();
    }

    public void onPurchaseFailed()
    {
        // Both locks are cleared so the player can press the confirm button again. sureClick is
        // already false at this point, because Update cleared it before ordering.
        buyTime = 0;
        GConOB.SureClick = false;
        GConOB.InfoDetail_small_lock = false;
    }
}
