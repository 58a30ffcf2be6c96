/*
 * Tests the daily sign-in panel reached through the main menu. OpenMenu from MainMenuTests brings
 * the panel up on a fresh save, and taps on its buttons go through Player.Tap. The asserts read
 * the player's props, the daily flags and the saved file. The theory sets flags and a last-played
 * day of yesterday before opening the menu, so the panel opens as on the day after earlier claims.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DailyPanelTests : GameTest
{
    [Fact]
    public void ClaimingADayAddsItsRewardAndTheSecondClaimIsRefused()
    {
        MainMenuTests.OpenMenu();
        Player.Tap("DailyPanel/Content/BtnClick");
        Assert.Equal(100, Data.Props[1]);
        // One claim on a fresh save sets flag 0, the first day's, and flag 8 as well.
        Assert.True(Data.DailyStateCheck(0) && Data.DailyStateCheck(8));
        Assert.Contains("\"Props\":{\"1\":100}", File.ReadAllText(PlayerData.SavePath));
        Assert.True(Shows("DailyPanel/Content/Weekdays/DailyItem1/Got"));
        Assert.Equal("100", GameObject.Find("GetPropPanel/Content/Item1/Num").GetComponent<UnityEngine.UI.Text>().text);

        Player.Tap("GetPropPanel/Content/OkBtn");
        Assert.False(Page<GetPropPanel>().pIsShow);
        Assert.True(Page<RushModPanel>().pIsShow);

        Player.Tap("DailyPanel/Content/BtnClick");
        Assert.Equal(UILanguage.DailyHadInfo, GameObject.Find("TipPanel/Content/Info").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(100, Data.Props[1]);
        Player.Tap("DailyPanel/Content/Close");
        Assert.False(Page<DailyPanel>().pIsShow);
    }

    [Theory]
    [InlineData(3, 4, 300)]
    [InlineData(7, 1, 100)]
    public void TheNextDayClaimsTheNextItemAndADayAfterDaySevenStartsANewWeek(int claimed, int day, int coins)
    {
        for (int i = 0; i < claimed; i++)
            Data.DailyStateAdd(i);
        // After seven claims flag 7 is also set, and the next claim then goes back to day 1, worth
        // 100 coins, and clears day 2's flag.
        if (claimed == 7)
            Data.DailyStateAdd(7);
        Data.DailyStateAdd(8);
        // A GameDay one below today's day of year makes today the next day; in the first case
        // flags 0 to 2 are set, so the claim sets flag 3 and adds 300 coins.
        Data.GameDay = DateTime.Now.DayOfYear - 1;
        Data.GameYear = DateTime.Now.Year;
        MainMenuTests.OpenMenu();
        Player.Tap("DailyPanel/Content/BtnClick");
        Assert.True(Data.DailyStateCheck(day - 1));
        // Day 2's flag stays within the week only.
        Assert.Equal(claimed < 7, Data.DailyStateCheck(1));
        Assert.Equal(coins, Data.Props[1]);
    }
}
