/*
 * Tracks a seven-slot daily reward that can be claimed once per day. OnCreate binds both buttons
 * to ButtonClick and collects the seven slot widgets in order. OnShow compares today's date with
 * the stored play date to reset the day's claim flags, then sets the claim button's look and fills
 * each slot from the day config. Clicking the claim button grants the first unclaimed slot, saves,
 * and opens a GetPropPanel whose finish callback, onFinish, closes it and shows RushModPanel.
 */
using System;
using System.Collections.Generic;
using UGUI;
using UnityEngine;

public class DailyPanel : UIBoxBase, IOnGetRewardFinish
{
	public DailyPanel()
	{
	}

	protected override void OnCreate()
	{
		base.OnCreate();
		// Close and BtnClick share one handler, which tells them apart by GameObject name, so
		// these objects must keep the names "Close" and "BtnClick".
		base.GetElement<UIButton>("Content/Close").OnBindEventClick(this.ButtonClick);
		this.BtnClick = base.GetElement<UIButtonDot2>("Content/BtnClick");
		this.BtnClick.OnBindEventClick(this.ButtonClick);
		// Slots are added in order, so list position i matches config entry i + 1 and claim flag
		// i.
		this.DailyList.Add(base.GetElement<UIImageBoxDot>("Content/Weekdays/DailyItem1"));
		this.DailyList.Add(base.GetElement<UIImageBoxDot>("Content/Weekdays/DailyItem2"));
		this.DailyList.Add(base.GetElement<UIImageBoxDot>("Content/Weekdays/DailyItem3"));
		this.DailyList.Add(base.GetElement<UIImageBoxDot>("Content/Weekdays/DailyItem4"));
		this.DailyList.Add(base.GetElement<UIImageBoxDot>("Content/Weekdays/DailyItem5"));
		this.DailyList.Add(base.GetElement<UIImageBoxDot>("Content/Weekdays/DailyItem6"));
		this.DailyList.Add(base.GetElement<UIImageBoxDot>("Content/Weekdays/DailyItem7"));
	}

	protected override void OnShow()
	{
		base.OnShow();
		base.transform.Find("Content").GetComponent<PlayTween>().Play(true);
		// A new day is detected when today's day-of-year exceeds the stored GameDay or the year
		// exceeds GameYear; e.g. stored day 40 and today 41 of the same year takes this branch.
		if (DateTime.Now.DayOfYear > DataCenter.Instance.PlayerData.GameDay || DateTime.Now.Year > DataCenter.Instance.PlayerData.GameYear)
		{
			this.BtnClick.ShowAndHide(false);
			this.BtnClick.image.material = Resources.Load<Material>("Materials/UIShader/Reflection");
			// In ButtonClick, flag 7 is added whenever flag 6 is already set, which happens once
			// slot index 6 is claimed; with both set, DailySevenClean runs as well as
			// DailyFlagClean.
			if (DataCenter.Instance.PlayerData.DailyStateCheck(6) && DataCenter.Instance.PlayerData.DailyStateCheck(7))
			{
				DataCenter.Instance.PlayerData.DailySevenClean();
				DataCenter.Instance.PlayerData.DailyFlagClean();
			}
			else
			{
				DataCenter.Instance.PlayerData.DailyFlagClean();
			}
			// Storing today's date and saving makes a later opening on the same day skip this
			// reset.
			DataCenter.Instance.PlayerData.GameDay = DateTime.Now.DayOfYear;
			DataCenter.Instance.PlayerData.GameYear = DateTime.Now.Year;
			DataCenter.Instance.PlayerData.SaveConfigData();
		}
		else if (DataCenter.Instance.PlayerData.DailyStateCheck(8))
		{
			this.BtnClick.ShowAndHide(true);
			this.BtnClick.image.material = null;
		}
		else
		{
			this.BtnClick.ShowAndHide(false);
			this.BtnClick.image.material = Resources.Load<Material>("Materials/UIShader/Reflection");
		}
		for (int i = 0; i < 7; i++)
		{
			// Config days are keyed 1 to 7, while slots and claim flags use 0 to 6.
			Dictionary<int, int> reward = ConfigDataT<SDaysData>.dataMap[i + 1].reward;
			foreach (KeyValuePair<int, int> keyValuePair in reward)
			{
				// Only the first reward entry of each day is displayed, using its key as the icon
				// name and its value as the amount; the break skips the rest.
				this.DailyList[i].InitInfo(keyValuePair.Value, "Image/DailyPanel/" + keyValuePair.Key.ToString(), DataCenter.Instance.PlayerData.DailyStateCheck(i), i, ConfigDataT<SDaysData>.dataMap[i + 1].tips, true);
				break;
			}
		}
	}

	protected override void OnHide()
	{
		base.OnHide();
	}

	public void ButtonClick(GameObject go)
	{
		if (go.name.Equals("Close"))
		{
			AudioManager.Instance.PlayAudio("UI_common_close", DataCenter.Instance.PlayerData.UICameraTrans, false, true, EnumDataDef.AudioType.Sound, 0f, 1f);
			this.Hide();
		}
		else if (go.name.Equals("BtnClick"))
		{
			// Flag 8 blocks a second claim on the same day and shows a tip instead.
			if (DataCenter.Instance.PlayerData.DailyStateCheck(8))
			{
				UIManager.Instance.ShowTip(null, null, EnumDataDef.TipType.DailyHad, UILanguage.DailyHadInfo);
			}
			else
			{
				foreach (UIImageBoxDot dailyItem in this.DailyList)
				{
					// The first slot not yet claimed is the one granted, so slots are claimed in
					// order, one per click because of the break below.
					if (!dailyItem.AlreadyGetFlag && !DataCenter.Instance.PlayerData.DailyStateCheck(8))
					{
						dailyItem.AlreadyGet(true);
						Logger.Log("i.Index i=" + dailyItem.Index);
						DataCenter.Instance.PlayerData.DailyStateAdd(dailyItem.Index);
						// Setting flag 8 right after the slot flag locks further claims until the
						// new-day reset in OnShow clears the flags.
						DataCenter.Instance.PlayerData.DailyStateAdd(8);
						if (DataCenter.Instance.PlayerData.DailyStateCheck(6))
						{
							DataCenter.Instance.PlayerData.DailyStateAdd(7);
						}
						// Unlike the display, every reward entry of the day is granted through
						// AllAdd before saving.
						Dictionary<int, int> reward = ConfigDataT<SDaysData>.dataMap[dailyItem.Index + 1].reward;
						foreach (KeyValuePair<int, int> keyValuePair in reward)
						{
							DataCenter.Instance.PlayerData.AllAdd(keyValuePair.Key, keyValuePair.Value);
						}
						DataCenter.Instance.PlayerData.SaveConfigData();
						// Passing this as the listener lets onFinish run when the reward panel
						// finishes.
						GetPropContextInfo contextInfo = new GetPropContextInfo(reward, "Image/DailyPanel/", "TitleTodayAward", this, null);
						GetPropPanel getPropPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<GetPropPanel>(contextInfo, null);
						if (null != getPropPanel)
						{
							getPropPanel.Show();
						}
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Closes the reward popup after a claim. It clears CardPanel's listeners, hides the
	/// GetPropPanel, and shows RushModPanel, each only if that page exists in the current game
	/// state.
	/// </summary>
	public void onFinish()
	{
		CardPanel cardPanel = GameStateManager.Instance.pCurrentGS.GetUIPage<CardPanel>();
		if (null != cardPanel)
		{
			cardPanel.ClearListener();
		}
		GetPropPanel getPropPanel = GameStateManager.Instance.pCurrentGS.GetUIPage<GetPropPanel>();
		if (null != getPropPanel)
		{
			getPropPanel.Hide();
		}
		RushModPanel rushModPanel = GameStateManager.Instance.pCurrentGS.GetUIPage<RushModPanel>();
		if (null != rushModPanel)
		{
			rushModPanel.Show();
		}
	}

	private UIButtonDot2 BtnClick;

	private List<UIImageBoxDot> DailyList = new List<UIImageBoxDot>();
}
