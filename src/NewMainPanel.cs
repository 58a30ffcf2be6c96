/*
 * Start screen that, when shown, can swap its background and logo for a version image, plays the
 * "ggbond" sound and starts "zutiqu" background music after five seconds. The start button starts
 * out disabled. It is enabled after 1.2 seconds, or, when SystemCaller.StartPanelTime is nonzero,
 * the panel moves on by itself after that many seconds. Moving on goes to the GSGame state while
 * the guide is unfinished, and to RushModPanel otherwise. Hiding stops the stored music coroutine
 * and both tracks.
 */
using DG.Tweening;
using JsonFx.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using UGUI;
using UnityEngine;
using UnityEngine.UI;

public class NewMainPanel : UIBoxBase
{
    private const string CommonImagesPath = "Image/NewMainPanel/Logo{0}"; 

    private UIButton StartBtn;
    private UIImage ClickToContinue;
    private GameObject Mask;
    private PlayTween ptStartBtn; 
    private PlayTween ptClickToContinue;
    private UIImage Logo;
    private float clipLength;
    private UIImage BG; 
    /// <summary>
    /// Seconds before moving on automatically; 0 means wait for a tap on the start button.
    /// </summary>
    private int disapperTime = 0; 
    /// <summary>
    /// Kept so OnHide can stop the delayed music before it starts.
    /// </summary>
    private Coroutine startMethodCoroutine;
    protected override void OnCreate()
    {
        base.OnCreate();
        StartBtn = GetElement<UIButton>("Content/StartBtn");
        StartBtn.OnBindEventClick(OnRushMode); 
        ClickToContinue = GetElement<UIImage>("Content/StartBtn/ClickToContinue");
        Mask = transform.Find("Content/Mask").gameObject;
        ptStartBtn = StartBtn.GetComponent<PlayTween>();
        ptClickToContinue = ClickToContinue.GetComponent<PlayTween>();
        BG = GetElement<UIImage>("Content/Background");
        Logo = GetElement<UIImage>("Content/Background/Logo"); 
    }

    protected override void OnShow()
    {
        base.OnShow();
        disapperTime = SingletonNoMono<SystemCaller>.Instance.StartPanelTime();
        // A nonzero value picks numbered sprites, so 2 loads "Image/VersionImage/Opening_2" and
        // "Image/VersionImage/Logo_2"; 0 leaves the sprites set on the panel.
        if (SingletonNoMono<SystemCaller>.Instance.V_Image_Function() != 0) //如果为0，会走原有的资源加载机制 
        {
            BG.SetSprit(ObjectLoader.GetSpriteBySpriteHolder(string.Format("Image/VersionImage/Opening_{0}",
                                                                           SingletonNoMono<SystemCaller>.Instance.V_Image_Function())));
            Logo.SetSprit(ObjectLoader.GetSpriteBySpriteHolder(string.Format("Image/VersionImage/Logo_{0}",
                                                                             SingletonNoMono<SystemCaller>.Instance.V_Image_Function())));
        }
        AudioManager.Instance.StopAudio("UI_main");
        AudioManager.Instance.PlayAudio("ggbond", transform, false, true, EnumDataDef.AudioType.Sound);
        clipLength = AudioManager.Instance.GetAudioTime("ggbond");
        startMethodCoroutine = StartCoroutine(StartMethod(5f));
        Mask.SetActive(true); 
        // The button stays disabled until EnableStartBtn runs or the timed path moves on.
        StartBtn.Disable();
        if (disapperTime == 0)
        {
            StartCoroutine(EnableStartBtn());
            if (null != ClickToContinue && null != ptClickToContinue)
                ptClickToContinue.Play(true);
        }
        else
            StartCoroutine(Disapper_T(disapperTime));
        // Only when OSneeds_Function returns 3; comparing year and month differences makes the
        // silent-user check run at most once per calendar month, e.g. stored month 11, current
        // month 2 of the next year gives monthNum -9, yearNum 1, so it runs.
        if (SingletonNoMono<SystemCaller>.Instance.OSneeds_Function() == 3)
        {
            PlayerData playdata = DataCenter.Instance.PlayerData;
            int yearNum = System.DateTime.Now.Year - playdata.WOSilentTime.Year;
            int monthNum = System.DateTime.Now.Month - playdata.WOSilentTime.Month;
            if (monthNum > 0 || yearNum > 0)
            {
                SingletonNoMono<SystemCaller>.Instance.OSneedsWo_SilentUserCheck();
                playdata.WOSilentTime = System.DateTime.Now;
                // The changed time is assigned back to DataCenter.PlayerData.
                DataCenter.Instance.PlayerData = playdata;
            }
        }
    }
    protected override void OnHide()
    {
         base.OnHide();
        Mask.SetActive(false);
        // The null check and reset keep a second hide from stopping a coroutine twice.
        if (null != startMethodCoroutine)
        {
            StopCoroutine(startMethodCoroutine);
            startMethodCoroutine = null;
        }
        AudioManager.Instance.StopAudio("ggbond");
        AudioManager.Instance.StopAudio("zutiqu");
    }
    void Update()
    { } 
    IEnumerator Disapper_T(int time)
    {
        // After the wait it moves on even if the player never tapped.
        yield return new WaitForSeconds(time);
        OnRushMode(); 
    }
    IEnumerator EnableStartBtn()
    {
        yield return new WaitForSeconds(1.2f);
        StartBtn.Enable();
    }
    IEnumerator StartMethod(float clipLength)
    {
        yield return new WaitForSeconds(clipLength);
        AudioManager.Instance.PlayAudio("zutiqu", DataCenter.Instance.PlayerData.UICameraTrans, true, true, EnumDataDef.AudioType.BgMusic);
    }
    void OnRushMode(GameObject go)
    {
        OnRushMode();
    }
    void OnRushMode()
    {
        // With the guide unfinished the game state changes to GSGame directly, without hiding this
        // panel first.
        if(!EXGuideManager.Instance.IsAllFinish())
        {
            GameStateManager.Instance.ChangeGS<GSGame>();
        }
        else
        {
            OnRushModPanel();
        }
        
    }

    void OnRushModPanel()
    {
        RushModPanel panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<RushModPanel>(null);
        if (null != panel)
        {
            // The panel is hidden only once RushModPanel exists, so if page creation fails the
            // start screen stays up.
            Hide();
            panel.Show();
        }
    }
}
