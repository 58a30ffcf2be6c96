/*
 * Tests the start screen from a fresh Launch, with publisher switches set beforehand: its button
 * lock, music, the art picked by version, the sprite cache and where the button leads. Scene
 * changes show only in Application.loadedLevelName, which the stub's LoadLevel records.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartScreenTests : GameTest
{
    [Fact]
    public void StartScreenUnlocksItsButtonStartsTheMusicAndEntersTheTutorial()
    {
        Launch();
        Assert.True(Page<NewMainPanel>().pIsShow);
        Assert.Contains("Audio: play Audio/ggbond", Output.ToString());
        Player.Tap("NewMainPanel/Content/StartBtn");
        Assert.Equal("MainScreen", Application.loadedLevelName);

        // The looping music is absent after 1.3 s and present after 5.3 s in all, 159 frames.
        Player.Advance(1.3f);
        Assert.DoesNotContain("zutiqu", Output.ToString());
        Player.Advance(4f);
        Assert.Contains("Audio: play Audio/zutiqu (loop)", Output.ToString());

        // Tap gives true only for an active object, so this also checks that the button shows
        // after the wait.
        Assert.True(Player.Tap("NewMainPanel/Content/StartBtn"));
        Assert.Equal("GameScreen", Application.loadedLevelName);
        Assert.True(Page<GamePanel>().pIsShow);
        Assert.True(Page<EXGuidePanel>().pIsShow);
    }

    [Fact]
    public void TheStartFillsTheSpriteCache()
    {
        Launch();
        Assert.Equal("Image/TaskPanel/52001", SpriteSomeThing.Instance.AchieveImg52001.name);
        Assert.Equal("Image/TaskPanel/10042", SpriteSomeThing.Instance.ObtainImg10042.name);
        Assert.Equal("Image/TaskPanel/BtnHadGet", SpriteSomeThing.Instance.BtnHadGetImg.name);
    }

    [Fact]
    public void WithAStartPanelTimeTheButtonStaysLockedAndTheScreenMovesOnByItself()
    {
        AndroidJavaObject.Switches["StartPanelTime"] = 3;
        Launch();
        // With StartPanelTime 3 the tap at 2 s leaves MainScreen, and at 3.1 s the screen reaches
        // GameScreen with no tap.
        Player.Advance(2f);
        Player.Tap("NewMainPanel/Content/StartBtn");
        Assert.Equal("MainScreen", Application.loadedLevelName);
        Player.Advance(1.1f);
        Assert.Equal("GameScreen", Application.loadedLevelName);
    }

    [Fact]
    public void AVersionNumberPicksItsOwnArt()
    {
        AndroidJavaObject.Switches["V_Image_Function"] = 2;
        Launch();
        Assert.Equal("Image/VersionImage/Opening_2", GameObject.Find("NewMainPanel/Content/Background").GetComponent<Image>().sprite.name);
        Assert.Equal("Image/VersionImage/Logo_2", GameObject.Find("NewMainPanel/Content/Background/Logo").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void TheSilentUserCheckRunsOnceAMonth()
    {
        AndroidJavaObject.Switches["OSneeds_Function"] = 3;
        Launch();
        // Data outlives a second Launch, since only GameTest's constructor replaces PlayerData, so
        // the saved month stops a second check.
        Launch();
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output.ToString(), "OSneedsWo_SilentUserCheck"));
        Assert.Equal(System.DateTime.Now.Month, Data.WOSilentTime.Month);
    }

    [Fact]
    public void OnceTheGuideIsDoneTheStartButtonOpensRushMode()
    {
        Data.GuideFinish = true;
        Launch();
        Player.Advance(1.3f);
        Player.Tap("NewMainPanel/Content/StartBtn");
        Assert.False(Page<NewMainPanel>().pIsShow);
        Assert.True(Page<RushModPanel>().pIsShow);
        Assert.Equal("MainScreen", Application.loadedLevelName);
    }
}
