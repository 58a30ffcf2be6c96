/*
 * Walks through the tutorial that the start button enters on a fresh save: the gift offers, the
 * guide's fake buttons for jump, second jump and attack, then victory and the move to rush mode or
 * pass selection. TapMove checks each move step: time is paused, then runs again after the tap,
 * and the role gets the move's trigger. Other tests set publisher switches first and read the gift
 * id, the save or the pages shown.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
    internal static void EnterTutorial()
    {
        Launch();
        Player.Advance(1.3f);
        Player.Tap("NewMainPanel/Content/StartBtn");
    }

    private void TapMove(string button, string trigger)
    {
        Assert.Equal(0f, Time.timeScale);
        // With timeScale 0 deltaTime is 0, so during these 30 frames the game's WaitForSeconds
        // waits stand still.
        Player.Advance(1f);
        Assert.True(Player.Tap(button));
        Assert.Equal(1f, Time.timeScale);
        // Dropping carriage returns makes the check hold for either newline; the trigger must be
        // the last line printed.
        Assert.EndsWith("Role: trigger " + trigger + "\n", Output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void TutorialWaitsForEachMoveThenLeadsToRushMode()
    {
        EnterTutorial();
        Assert.False(Shows("GamePanel/JumpBtn"));
        // 1.2 s passes the 1.1 s gift offer, whose cancel lets the guide go on; 2.3 s more brings
        // the first jump step.
        Player.Advance(1.2f);
        Player.Tap("RolePackagePanel/CancelBtn");
        Player.Advance(2.3f);
        Assert.True(Shows("EXGuidePanel/Section/JumpOne"));
        TapMove("EXGuidePanel/Section/JumpOne/FakeJumpBtnOne", "Jump");
        Assert.False(Shows("EXGuidePanel/Section/JumpOne"));
        Player.Advance(0.7f);
        TapMove("EXGuidePanel/Section/JumpTwo/FakeJumpBtnTwo", "Jump");
        Player.Advance(1.8f);
        Assert.True(Shows("GamePanel/JumpBtn"));
        TapMove("EXGuidePanel/Section/Attack/FakeAttackBtn", "Attack");
        Player.Advance(5.5f);
        Assert.Contains("yindao6", Output.ToString());

        Page<EXGuidePanel>().VictoryStep();
        Assert.Contains("yindao7", Output.ToString());
        Assert.True(Player.Tap("EXGuidePanel/Section/Victory/FakeNextLvBtn"));
        Assert.True(Data.GuideFinish);
        Assert.True(Page<RushModPanel>().pIsShow);

        // GuideFinish survives this Launch, so the start button now leads straight to rush mode.
        Launch();
        Player.Advance(1.3f);
        Player.Tap("NewMainPanel/Content/StartBtn");
        Assert.True(Page<RushModPanel>().pIsShow);
    }

    [Theory]
    [InlineData(1, "208")]
    [InlineData(0, "207")]
    public void TheSecondGiftFollowsTheFirstGiftsPurchaseResult(int dropD, string shownAfter)
    {
        AndroidJavaObject.Switches["DropD_Function"] = dropD;
        EnterTutorial();
        Player.Advance(1.2f);
        Assert.True(Page<RolePackagePanel>().pIsShow);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("207", GameObject.Find("RolePackagePanel/ID").GetComponent<UnityEngine.UI.Text>().text);
        Player.Tap("RolePackagePanel/SureBtn");
        Player.Advance(0.1f);
        Assert.Equal(shownAfter, GameObject.Find("RolePackagePanel/ID").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void WithoutDropCTheRandomPackageIsOfferedOnce()
    {
        AndroidJavaObject.Switches["DropC_Function"] = 0;
        EnterTutorial();
        Player.Advance(1.2f);
        Assert.Equal("209", GameObject.Find("RolePackagePanel/ID").GetComponent<UnityEngine.UI.Text>().text);
        // With these saved counters the second entry offers no package and time keeps running.
        Assert.Contains("\"Random_Act\":2,\"DropC_Act\":1", File.ReadAllText(PlayerData.SavePath));

        EnterTutorial();
        Player.Advance(1.2f);
        Assert.False(Shows("RolePackagePanel"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void OtherPublishersGetNoGiftsNoHandsTheirArtAndThePassSelection()
    {
        AndroidJavaObject.Switches["PublishMentGame"] = 0;
        AndroidJavaObject.Switches["FingerCtl_Function"] = 0;
        AndroidJavaObject.Switches["V_Image_Function"] = 3;
        EnterTutorial();
        // 3.5 s covers the 1.2 s and 2.3 s that the first jump step takes after a cancelled gift,
        // so an absent panel is not just a late one.
        Player.Advance(3.5f);
        Assert.False(Shows("RolePackagePanel"));
        Assert.True(Shows("EXGuidePanel/Section/JumpOne"));
        Assert.False(Shows("EXGuidePanel/Section/JumpOne/Hand"));
        Assert.Equal("Image/VersionImage/Guide1_3", GameObject.Find("EXGuidePanel/Section/JumpOne/TextBG").GetComponent<UnityEngine.UI.Image>().sprite.name);

        Page<EXGuidePanel>().VictoryStep();
        Player.Tap("EXGuidePanel/Section/Victory/FakeNextLvBtn");
        Assert.True(Page<PassSelectPanel>().pIsShow);
    }
}
