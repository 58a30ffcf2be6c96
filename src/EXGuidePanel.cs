/*
 * Runs a scripted tutorial over the running game. OnCreate finds seven overlay sections, four
 * click targets, their text backgrounds and their hand hints. OnShow picks hint and background
 * variants from SystemCaller, then, unless EXGuideManager reports the guide finished, prepares
 * GamePanel and starts six coroutines that each show a section after a fixed delay. Jump and
 * attack steps pause the game until the matching fake button resumes it and drives the running
 * role. VictoryStep shows the last section, whose button marks the guide finished and switches to
 * GSMain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EXGuidePanel : UIBoxBase
{
	protected override void OnCreate()
	{
		base.OnCreate();
		this.Info = base.transform.Find("Section/Info").gameObject;
		this.JumpOne = base.transform.Find("Section/JumpOne").gameObject;
		this.JumpTwo = base.transform.Find("Section/JumpTwo").gameObject;
		this.Attack = base.transform.Find("Section/Attack").gameObject;
		this.BeforeBattleSpace = base.transform.Find("Section/BeforeBattleSpace").gameObject;
		this.InBattleSpace = base.transform.Find("Section/InBattleSpace").gameObject;
		this.Victory = base.transform.Find("Section/Victory").gameObject;
		this.FakeJumpBtnOne = base.GetElement<UIButton>("Section/JumpOne/FakeJumpBtnOne");
		// All four fake buttons share OnButtonClick, which tells them apart by GameObject name.
		this.FakeJumpBtnOne.OnBindEventClick(this.OnButtonClick);
		this.FakeJumpBtnTwo = base.GetElement<UIButton>("Section/JumpTwo/FakeJumpBtnTwo");
		this.FakeJumpBtnTwo.OnBindEventClick(this.OnButtonClick);
		this.FakeAttackBtn = base.GetElement<UIButton>("Section/Attack/FakeAttackBtn");
		this.FakeAttackBtn.OnBindEventClick(this.OnButtonClick);
		this.FakeNextLvBtn = base.GetElement<UIButton>("Section/Victory/FakeNextLvBtn");
		this.FakeNextLvBtn.OnBindEventClick(this.OnButtonClick);
		// MoveList lets SetGameObjInactive hide whichever section is showing without knowing which
		// step is active.
		this.MoveList = new List<GameObject>();
		this.MoveList.Add(this.Info);
		this.MoveList.Add(this.JumpOne);
		this.MoveList.Add(this.JumpTwo);
		this.MoveList.Add(this.Attack);
		this.MoveList.Add(this.BeforeBattleSpace);
		this.MoveList.Add(this.InBattleSpace);
		this.MoveList.Add(this.Victory);
		this.JumpGuideBG1 = base.GetElement<UIImage>("Section/JumpOne/TextBG");
		this.JumpGuideBG2 = base.GetElement<UIImage>("Section/JumpTwo/TextBG");
		this.AttackGuideBG = base.GetElement<UIImage>("Section/Attack/TextBG");
		this.VictoryGuideBG = base.GetElement<UIImage>("Section/Victory/Info");
		this.JumpOneFinger = base.transform.Find("Section/JumpOne/Hand").gameObject;
		this.JumpTwoFinger = base.transform.Find("Section/JumpTwo/Hand").gameObject;
		this.AttackFinger = base.transform.Find("Section/Attack/Hand").gameObject;
		this.VictoryFinger = base.transform.Find("Section/Victory/Hand").gameObject;
	}

	protected override void OnShow()
	{
		base.OnShow();
		// Hand hints are all on when FingerCtl_Function returns 1 and all off for any other value.
		if (SingletonNoMono<SystemCaller>.Instance.FingerCtl_Function() == 1)
		{
			this.JumpOneFinger.SetActive(true);
			this.JumpTwoFinger.SetActive(true);
			this.AttackFinger.SetActive(true);
			this.VictoryFinger.SetActive(true);
		}
		else
		{
			this.JumpOneFinger.SetActive(false);
			this.JumpTwoFinger.SetActive(false);
			this.AttackFinger.SetActive(false);
			this.VictoryFinger.SetActive(false);
		}
		// A nonzero V_Image_Function value selects alternative backgrounds: e.g. 2 loads
		// Image/VersionImage/Guide1_2 for the three step boxes and Guide2_2 for the victory box,
		// while 0 keeps the prefab sprites.
		if (SingletonNoMono<SystemCaller>.Instance.V_Image_Function() != 0)
		{
			this.JumpGuideBG1.SetSprit(ObjectLoader.GetSpriteBySpriteHolder(string.Format("Image/VersionImage/Guide1_{0}", SingletonNoMono<SystemCaller>.Instance.V_Image_Function())));
			this.JumpGuideBG2.SetSprit(ObjectLoader.GetSpriteBySpriteHolder(string.Format("Image/VersionImage/Guide1_{0}", SingletonNoMono<SystemCaller>.Instance.V_Image_Function())));
			this.AttackGuideBG.SetSprit(ObjectLoader.GetSpriteBySpriteHolder(string.Format("Image/VersionImage/Guide1_{0}", SingletonNoMono<SystemCaller>.Instance.V_Image_Function())));
			this.VictoryGuideBG.SetSprit(ObjectLoader.GetSpriteBySpriteHolder(string.Format("Image/VersionImage/Guide2_{0}", SingletonNoMono<SystemCaller>.Instance.V_Image_Function())));
		}
		if (!EXGuideManager.Instance.IsAllFinish())
		{
			this.ShowGamePanelUI();
			// All six coroutines start together, so each delay counts from this moment rather than
			// from the previous step; e.g. Info appears at 1.1 + 0.2 = 1.3 s and is hidden at 2.9
			// s, before JumpOne at 3.3 s. WaitForSeconds counts scaled time.
			base.StartCoroutine(this.InfoStep(1.1f, 1.6f));
			base.StartCoroutine(this.JumpOneStep(3.3f));
			base.StartCoroutine(this.JumpTwoStep(3.9f));
			base.StartCoroutine(this.AttackStep(5.6f));
			base.StartCoroutine(this.BeforeBattleSpaceStep(6.5f, 1.7f));
			base.StartCoroutine(this.InBattleSpaceStep(11f, 1.6f));
		}
	}

	protected override void OnHide()
	{
		base.OnHide();
		this.SetGameObjInactive();
	}

	private void Update()
	{
	}

	private void ShowGamePanelUI()
	{
		GamePanel uipage = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<GamePanel>(null, null);
		if (null != uipage)
		{
			uipage.StartGuideUI();
		}
	}

	private void SetGameObjInactive()
	{
		foreach (GameObject section in this.MoveList)
		{
			// Checking activeSelf as well catches sections switched on under an inactive parent.
			if (section.activeInHierarchy || section.activeSelf)
			{
				section.SetActive(false);
			}
		}
	}

	private void OnButtonClick(GameObject go)
	{
		// Jump buttons resume the paused game, make the running role jump, and clear the overlay.
		if (go.name == this.FakeJumpBtnOne.name || go.name == this.FakeJumpBtnTwo.name)
		{
			TimeManager.Instance.GameResume();
			RoleService.Instance.GetRunningRole().AnimController.Jump();
			this.SetGameObjInactive();
		}
		else if (go.name == this.FakeAttackBtn.name)
		{
			TimeManager.Instance.GameResume();
			RoleService.Instance.GetRunningRole().AnimController.Attack();
			this.SetGameObjInactive();
		}
		else if (go.name == this.FakeNextLvBtn.name)
		{
			// Marking the guide finished first makes later OnShow calls skip the timed steps.
			EXGuideManager.Instance.SetAllFinish();
			this.Hide();
			// PublishMentGame() == 1 sends the player to RushModPanel and any other value to
			// PassSelectPanel; JumpToUI is set before ChangeGS switches to GSMain.
			if (SingletonNoMono<SystemCaller>.Instance.PublishMentGame() == 1)
			{
				GSMain.JumpToUI(typeof(RushModPanel));
				GameStateManager.Instance.ChangeGS<GSMain>();
			}
			else
			{
				GSMain.JumpToUI(typeof(PassSelectPanel));
				GameStateManager.Instance.ChangeGS<GSMain>();
			}
		}
	}

	private IEnumerator InfoStep(float timeBegin, float timeFinish)
	{
		yield return new WaitForSeconds(timeBegin);
		// Gift handling runs only when PublishMentGame() returns 1. With DropC_Function() == 1,
		// package 207 is clicked, and its callback clicks package 208 if DropD_Function() == 1;
		// with any other DropC value, RandomAction runs instead.
		if (SingletonNoMono<SystemCaller>.Instance.PublishMentGame() == 1)
		{
			PlayerData pd = DataCenter.Instance.PlayerData;
			if (SingletonNoMono<SystemCaller>.Instance.DropC_Function() == 1)
			{
				UIManager.Instance.GiftClick(207, delegate(bool flag)
				{
					if (SingletonNoMono<SystemCaller>.Instance.DropD_Function() == 1)
					{
						UIManager.Instance.GiftClick(208, delegate(bool flag2)
						{
						}, 0);
					}
				}, 0);
			}
			else
			{
				this.RandomAction(pd);
			}
			DataCenter.Instance.PlayerData = pd;
		}
		yield return new WaitForSeconds(0.2f);
		this.Info.SetActive(true);
		this.PlaySoundInGuide("yindao1");
		yield return new WaitForSeconds(timeFinish);
		// SetGameObjInactive hides every section, not only Info.
		this.SetGameObjInactive();
	}

	/// <summary>
	/// Random_Act == 1 triggers the random package gift and moves the flag to 2 so the gift is not
	/// repeated; DropC_Act is set to 1 in either case.
	/// </summary>
	private void RandomAction(PlayerData pd)
	{
		if (pd.Random_Act == 1)
		{
			UIManager.Instance.GiftClick(MonoSingleton<ActivityOnlineCtl>.Instance.Random_PackageID, null, 0);
			pd.Random_Act = 2;
		}
		pd.DropC_Act = 1;
	}

	private IEnumerator JumpOneStep(float timeBegin)
	{
		yield return new WaitForSeconds(timeBegin);
		this.JumpOne.SetActive(true);
		this.PlaySoundInGuide("yindao2");
		// Pausing here holds the game until a jump button calls GameResume in OnButtonClick.
		TimeManager.Instance.GamePause();
	}

	private IEnumerator JumpTwoStep(float time)
	{
		yield return new WaitForSeconds(time);
		this.JumpTwo.SetActive(true);
		this.PlaySoundInGuide("yindao3");
		TimeManager.Instance.GamePause();
	}

	private IEnumerator AttackStep(float timeBegin)
	{
		yield return new WaitForSeconds(timeBegin);
		this.Attack.SetActive(true);
		// AttackStep and InBattleSpaceStep both call FinishGuideUI; the null check skips the call
		// when no GamePanel is returned.
		GamePanel gp = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<GamePanel>(null, null);
		if (null != gp)
		{
			gp.FinishGuideUI();
		}
		this.PlaySoundInGuide("yindao4");
		TimeManager.Instance.GamePause();
	}

	private IEnumerator BeforeBattleSpaceStep(float timeBegin, float timeFinish)
	{
		yield return new WaitForSeconds(timeBegin);
		// Counting from OnShow, this section is shown at 6.5 s and hidden at 8.2 s, with no pause
		// and no input needed.
		this.BeforeBattleSpace.SetActive(true);
		this.PlaySoundInGuide("yindao5");
		yield return new WaitForSeconds(timeFinish);
		this.SetGameObjInactive();
	}

	private IEnumerator InBattleSpaceStep(float timeFirst, float timeSceond)
	{
		yield return new WaitForSeconds(timeFirst);
		// Shown at 11 s and hidden 1.6 s later, after which FinishGuideUI is called on GamePanel.
		this.InBattleSpace.SetActive(true);
		this.PlaySoundInGuide("yindao6");
		yield return new WaitForSeconds(timeSceond);
		this.SetGameObjInactive();
		GamePanel gp = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<GamePanel>(null, null);
		if (null != gp)
		{
			gp.FinishGuideUI();
		}
	}

	/// <summary>
	/// Public entry for the final step, outside the timed sequence: it shows the panel and the
	/// Victory section, whose FakeNextLvBtn ends the guide.
	/// </summary>
	public void VictoryStep()
	{
		this.Show();
		this.Victory.SetActive(true);
		this.PlaySoundInGuide("yindao7");
	}

	private void PlaySoundInGuide(string soundName)
	{
		// Guide voice clips play at this panel's transform as sound-type audio.
		AudioManager.Instance.PlayAudio(soundName, base.transform, false, true, EnumDataDef.AudioType.Sound, 0f, 1f);
	}

	private GameObject Info;

	private GameObject JumpOne;

	private GameObject JumpTwo;

	private GameObject Attack;

	private GameObject BeforeBattleSpace;

	private GameObject InBattleSpace;

	private GameObject Victory;

	private UIButton FakeJumpBtnOne;

	private UIButton FakeJumpBtnTwo;

	private UIButton FakeAttackBtn;

	private UIButton FakeNextLvBtn;

	/// <summary>
	/// Every overlay section in step order; used only by SetGameObjInactive to hide them.
	/// </summary>
	private List<GameObject> MoveList;

	private UIImage JumpGuideBG1;

	private UIImage JumpGuideBG2;

	private UIImage AttackGuideBG;

	private UIImage VictoryGuideBG;

	private GameObject JumpOneFinger;

	private GameObject JumpTwoFinger;

	private GameObject AttackFinger;

	private GameObject VictoryFinger;
}
