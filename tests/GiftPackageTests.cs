/*
 * Drives the gift offer (RolePackagePanel) that the tutorial opens, by taps and frames. The SDK
 * switches and the payment outcome are set on AndroidJavaObject before the tutorial opens.
 * OpenGift enters the tutorial and waits past the offer. The asserts then read the gift id and art
 * shown, the SDK lines in Output, the props, the save file and Time.timeScale.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GiftPackageTests : GameTest
{
    // The tutorial offers gift 207 at 1.1 s.
    private static void OpenGift()
    {
        TutorialTests.EnterTutorial();
        // 1.2 s is 36 frames of 1/30 s, a few frames past the 1.1 s offer.
        Player.Advance(1.2f);
    }

    private static string ShownId()
    {
        return GameObject.Find("RolePackagePanel/ID").GetComponent<Text>().text;
    }

    [Fact]
    public void AnUnpaidOrderFailsUnlocksThePanelAndOffersTheNextGift()
    {
        OpenGift();
        Assert.Equal("Image/CommonIcon/Gift_207", GameObject.Find("RolePackagePanel/InfoDetail").GetComponent<Image>().sprite.name);
        Player.Tap("RolePackagePanel/SureBtn");
        Player.Tap("RolePackagePanel/CancelBtn");
        Assert.True(Shows("RolePackagePanel"));

        // The unpaid result only shows after three more frames; then no gems are added and gift
        // 208 is offered.
        Player.Advance(0.1f);
        Assert.Contains("SDK: pay 001 unpaid", Output.ToString());
        Assert.False(Data.Props.ContainsKey(2));
        Assert.Equal("208", ShownId());
        Player.Tap("RolePackagePanel/CancelBtn");
        Assert.False(Shows("RolePackagePanel"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(2, false)]
    public void ASmallPackageOrdersAfterTheDelayOrNever(int packageType, bool orders)
    {
        AndroidJavaObject.Switches["PackageType"] = packageType;
        OpenGift();
        Assert.Equal("Image/CommonIcon/Gift_207_small", GameObject.Find("RolePackagePanel/InfoDetail_small").GetComponent<Image>().sprite.name);
        Assert.False(Shows("RolePackagePanel/InfoDetail"));
        Assert.Equal(orders, Shows("RolePackagePanel/PayInfo"));
        Player.Tap("RolePackagePanel/SureBtn");
        // No order after 1.8 s but one after 2.1 s when PackageType is 1, so the small package's
        // delay lies between those times; with 2 it never orders.
        Player.Advance(1.8f);
        Assert.DoesNotContain("SDK: pay", Output.ToString());
        Player.Advance(0.3f);
        Assert.Equal(orders, Output.ToString().Contains("SDK: pay 001 unpaid"));
        if (orders)
            Assert.Equal(-120f, GameObject.Find("RolePackagePanel/SureBtn").transform.localPosition.y);
    }

    [Fact]
    public void APaidOrderAddsTheProductsCoinsAndGemsAndClosesThePanel()
    {
        AndroidJavaObject.Switches["DropD_Function"] = 0;
        AndroidJavaObject.Paid = true;
        OpenGift();
        Player.Tap("RolePackagePanel/SureBtn");
        Player.Advance(0.1f);
        Assert.Equal(600, Data.Props[1]);
        Assert.Equal(20, Data.Props[2]);
        Assert.Contains("\"Props\":{\"1\":600,\"2\":20}", File.ReadAllText(PlayerData.SavePath));
        Assert.False(Shows("RolePackagePanel"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CancelWithJumpFlagOneOpensTheRevivePanelAndAPausePanelKeepsTheGamePaused()
    {
        OpenGift();
        Player.Tap("RolePackagePanel/CancelBtn");
        // With a pause panel shown before the second offer, timeScale stays 0 after the cancel;
        // the last GiftClick argument, 1, sends that cancel to the revive panel.
        GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<PausePanel>().Show();
        UIManager.Instance.GiftClick(208, null, 1);
        Assert.Equal(0f, Time.timeScale);
        Player.Tap("RolePackagePanel/CancelBtn");
        Assert.True(Page<ReBornPanel>().pIsShow);
        Assert.Equal(0f, Time.timeScale);
    }
}
