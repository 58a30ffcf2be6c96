/*
 * Main menu panel that binds its buttons when created and, each time it is shown, runs a
 * once-per-day reset of daily tasks. Handlers either ask SystemCaller to quit or open more games,
 * or open another page through the current game state's CreateAndGetUIPage and show it if one came
 * back. Mode buttons first check PlayerData.GameModeStateCheck with 1 for endless, 2 for battle
 * and 3 for joy mode, and open a TipPanel when that check fails. Hiding the panel stops the
 * "ggbond" and "zutiqu" audio tracks.
 */
using DG.Tweening;
using JsonFx.Json;
using System.Collections;
using System.Collections.Generic;
using UGUI;
using UnityEngine;
using UnityEngine.UI;

public class MainPanel : UIBoxBase
{
    private UIButton RushModeBtn;
    private UIButton EndlessModeBtn;
    private UIButton BattleModeBtn;
    private UIButton JoyModeBtn; 
    private UIButton TouShuBtn; 
    private UIButton ActivityGameBtn;
    private UIButton MoreGameBtn; 
    private UIImage IconImg; 

    private bool TestShow_Flag = false; 
    private float clipLength;

    /// <summary>
    /// Holds the four mode buttons in the order rush, endless, battle, joy, filled at the end of
    /// OnCreate.
    /// </summary>
    List<UIButton> BtnList = new List<UIButton>();  
    protected override void OnCreate()
    {
        // These three buttons are bound here but not kept in fields, unlike the buttons below.
        GetElement<UIButton>("ReturnBtn").OnBindEventClick(OnReturn);
        GetElement<UIButton>("SystemBtn").OnBindEventClick(OnSystem); 
        GetElement<UIButton>("SignUpBtn").OnBindEventClick(OnSignUp);
        MoreGameBtn = GetElement<UIButton>("MoreGameBtn");
        MoreGameBtn.OnBindEventClick(OnMoreGame);
        TouShuBtn = GetElement<UIButton>("TouShuBtn");
        TouShuBtn.OnBindEventClick(OnTouShuBtn);
        ActivityGameBtn = GetElement<UIButton>("ActivityGameBtn");
        ActivityGameBtn.OnBindEventClick(OnActivityGameBtn);
        IconImg = GetElement<UIImage>("BG/BG3");
         
        RushModeBtn = GetElement<UIButton>("RushModeBtn");
        RushModeBtn.OnBindEventClick(OnRushMode);
        EndlessModeBtn = GetElement<UIButton>("EndlessModeBtn");
        EndlessModeBtn.OnBindEventClick(OnEndlessMode);
        BattleModeBtn = GetElement<UIButton>("BattleModeBtn");
        BattleModeBtn.OnBindEventClick(OnBattleMode);
        JoyModeBtn = GetElement<UIButton>("JoyModeBtn");
        JoyModeBtn.OnBindEventClick(OnJoyMode); 
        BtnList.Add(RushModeBtn);
        BtnList.Add(EndlessModeBtn);
        BtnList.Add(BattleModeBtn);
        BtnList.Add(JoyModeBtn); 
    }

    void OnReturn(GameObject go)
    {
        // The close sound is started before the quit request, so it plays while SystemCaller shuts
        // the game down.
        AudioManager.Instance.PlayAudio("UI_common_close", DataCenter.Instance.PlayerData.UICameraTrans, false, true, EnumDataDef.AudioType.Sound);
        SingletonNoMono<SystemCaller>.Instance.QuitGame();
    } 
    void Update()
    { } 
    void OnSystem(GameObject go) 
    {
        // CreateAndGetUIPage can return null, so Show runs only on a real page; this page opens
        // over the main panel, which stays visible.
        SettingPanel settingP = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<SettingPanel>(null);
        if (null != settingP) 
            settingP.Show(); 
    }


    void OnMoreGame(GameObject go)
    {
        SingletonNoMono<SystemCaller>.Instance.MoreGameStart_Function();
    }
    void OnTouShuBtn(GameObject go)
    {
        TouShuPanel touShuP = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<TouShuPanel>(null);
        if (null != touShuP)
            touShuP.Show();
    }
    void OnActivityGameBtn(GameObject go) 
    { 
    }
    void OnSignUp(GameObject go)
    {
        DailyPanel dailyPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<DailyPanel>(null);
        if (null != dailyPanel)
            dailyPanel.Show();
    }

    /// <summary>
    /// 进入冲刺模式
    /// </summary>
    void OnRushMode(GameObject go)
    {
        // Rush mode hides the main panel before creating its own page, while the settings,
        // complaint and sign-up pages open over it.
        Hide();
        RushModPanel panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<RushModPanel>(null);
        if (null != panel)
            panel.Show();
    }
    //进入无尽模式
    void OnEndlessMode(GameObject go)
    {
        // Endless mode is locked when the check fails; the tip fills UILanguage.EndlessInfo with
        // endlessModelUnlock minus one, so a value of 10 shows 9, and the main panel stays up.
        if (!DataCenter.Instance.PlayerData.GameModeStateCheck(1))
        {
            TipData data = new TipData(EnumDataDef.TipType.EndlessMode, string.Format(UILanguage.EndlessInfo,
                SingletonNoMono<GameGlobalData>.Instance.endlessModelUnlock -1), null);
            TipPanel tipPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<TipPanel>(data);
            if (null != tipPanel)
                tipPanel.Show();
        }
        else
        {
            Hide();
            EndlessPanel endlessPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<EndlessPanel>(null);
            if (null != endlessPanel)
                endlessPanel.Show();
        }

    }
    void OnBattleMode(GameObject go)
    {
        // A locked battle mode shows the UnAwake tip with UILanguage.AwakeInfo, the same tip joy
        // mode uses for its check with 3.
        if (!DataCenter.Instance.PlayerData.GameModeStateCheck(2))
        {
            TipData data = new TipData(EnumDataDef.TipType.UnAwake, UILanguage.AwakeInfo, null);
            TipPanel tipPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<TipPanel>(data);
            if (null != tipPanel)
                tipPanel.Show();
        }
    }
    void OnJoyMode(GameObject go)
    {
        if (!DataCenter.Instance.PlayerData.GameModeStateCheck(3))
        {
            TipData data = new TipData(EnumDataDef.TipType.UnAwake, UILanguage.AwakeInfo, null);
            TipPanel tipPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<TipPanel>(data);
            if (null != tipPanel)
                tipPanel.Show();
        }
    }


    /// <summary>
    /// Besides resetting the flag, hiding stops both named audio tracks so none keeps playing under
    /// the next page.
    /// </summary>
    protected override void OnHide()
    {
        TestShow_Flag = false;
        StopCoroutine(StartMethod(clipLength));
        AudioManager.Instance.StopAudio("ggbond");
        AudioManager.Instance.StopAudio("zutiqu");
    }
    protected override void OnShow()
    {
        // Every show runs the daily check, passing 0f.
        ShowDailyPanel(0f);
    }

    /// <summary>
    /// Waits clipLength seconds, then starts "zutiqu" as background music at the UI camera
    /// transform.
    /// </summary>
    IEnumerator StartMethod(float clipLength)
    {
        yield return new WaitForSeconds(clipLength);
        AudioManager.Instance.PlayAudio("zutiqu", DataCenter.Instance.PlayerData.UICameraTrans, true, false, EnumDataDef.AudioType.BgMusic);
    }
    void ShowDailyPanel(float s)
    {
        //检测是否进入新的一天
        if (System.DateTime.Now.DayOfYear > DataCenter.Instance.PlayerData.LandGameDay || System.DateTime.Now.Year > DataCenter.Instance.PlayerData.LandGameYear)
        {
            // Daily tasks are cleared first, then DailyNum is replaced with the result of
            // RandomArray over 52101 to 52122 with a count of 8.
            DataCenter.Instance.PlayerData.DailyTasksClean();
            RandomLogic logic = new RandomLogic();
            DataCenter.Instance.PlayerData.DailyNum = logic.RandomArray(52101, 52122, 8);
            DailyPanel dailyPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<DailyPanel>(null);
            if (null != dailyPanel)
                dailyPanel.Show();
            // Day and year are saved only after the daily page is shown, so a second show on the
            // same day finds equal values and skips the reset.
            DataCenter.Instance.PlayerData.LandGameDay = System.DateTime.Now.DayOfYear;
            DataCenter.Instance.PlayerData.LandGameYear = System.DateTime.Now.Year;
        } 
    } 
}
