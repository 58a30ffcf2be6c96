/*
 * Tests the main menu opened once the guide is done. OpenMenu, which DailyPanelTests also uses,
 * launches, waits for the start button, and passes through rush mode back to the menu. One test
 * taps each menu button in turn and reads the page shown, the tip text or the printed output. The
 * other marks today as the last landing day and mode 1 as unlocked before opening.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    // Start screen, once the guide is done, then rush mode's return button.
    internal static void OpenMenu()
    {
        Data.GuideFinish = true;
        Launch();
        // 1.3 s, 39 frames, is the wait the start screen needs before its button leads on, as
        // StartScreenTests also shows.
        Player.Advance(1.3f);
        Player.Tap("NewMainPanel/Content/StartBtn");
        Player.Tap("RushModPanel/ReturnBtn");
    }

    private static string TipText()
    {
        return GameObject.Find("TipPanel/Content/Info").GetComponent<UnityEngine.UI.Text>().text;
    }

    [Fact]
    public void MenuOpensTheSignInOnANewDayAndEachButtonDoesItsJob()
    {
        OpenMenu();
        Assert.True(Page<MainPanel>().pIsShow);
        Assert.True(Page<DailyPanel>().pIsShow);
        Assert.Equal(8, Data.DailyNum.Distinct().Count(id => id >= 52101 && id <= 52122));
        Player.Tap("DailyPanel/Content/Close");

        Player.Tap("MainPanel/SystemBtn");
        Assert.True(Page<SettingPanel>().pIsShow);
        Player.Tap("MainPanel/TouShuBtn");
        Assert.True(Page<TouShuPanel>().pIsShow);
        Player.Tap("MainPanel/SignUpBtn");
        Assert.True(Page<DailyPanel>().pIsShow);
        Player.Tap("MainPanel/MoreGameBtn");
        Assert.Contains("SDK: MoreGameStart_Function", Output.ToString());
        Player.Tap("MainPanel/EndlessModeBtn");
        Assert.Equal("Endless mode opens after level 5.", TipText());
        Player.Tap("TipPanel/Content/OkBtn");
        Player.Tap("MainPanel/JoyModeBtn");
        Assert.Equal(UILanguage.AwakeInfo, TipText());

        Player.Tap("MainPanel/RushModeBtn");
        Assert.False(Page<MainPanel>().pIsShow);
        Assert.True(Page<RushModPanel>().pIsShow);
        Player.Tap("RushModPanel/ReturnBtn");
        // The menu's return button quits: the close sound is printed and Application.Quit sets
        // Player.HasQuit.
        Player.Tap("MainPanel/ReturnBtn");
        Assert.Contains("Audio: play Audio/UI_common_close", Output.ToString());
        Assert.True(Player.HasQuit);
    }

    [Fact]
    public void TheSameDayOpensNoSignInAndAnUnlockedEndlessModeOpens()
    {
        // Today as the last landing day keeps the sign-in closed, so Page gives null for
        // DailyPanel.
        Data.LandGameDay = DateTime.Now.DayOfYear;
        Data.LandGameYear = DateTime.Now.Year;
        Data.GameModeState.Add(1);
        OpenMenu();
        Assert.Null(Page<DailyPanel>());
        Player.Tap("MainPanel/EndlessModeBtn");
        Assert.False(Page<MainPanel>().pIsShow);
        Assert.True(Page<EndlessPanel>().pIsShow);
    }
}
