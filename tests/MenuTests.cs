/*
 * Drives the main menu, its exit dialog, the level select and the ads calls, reading much of the
 * outcome from lines the game prints to the captured log. Counting those lines shows whether an ad
 * was set up or shown once or twice. Locked and unlocked levels come from the level saves keys in
 * PlayerPrefs, which are set before scene1 loads.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuOpensWithItsAdsSetUpOnce()
	{
		Assert.Equal(0, GameObject.Find("fill").GetComponent<tk2dClippedSprite>().ClipRect.width);
		Assert.True(On("play") && On("rateus"));
		Assert.Equal(1, Alpha("play"));
		Do("wait 0.8");
		// At 0.8 s the play button is mid-pulse, scaled between 1.05 and 1.2.
		Assert.InRange(At("play").localScale.x, 1.05f, 1.2f);
		Do("wait 0.3");
		Near(1.80097f, At("txt").position.x);
		Near(1.3419f, At("txt").position.y);
		Do("wait 2");
		Assert.InRange(At("train").position.x, -8.55f, -0.1f);
		// Loading the menu a second time must not set the ads up again, so each load line is still
		// counted only once.
		Scenes.Load("mainmenu");
		Assert.Equal(1, Count("banner ca-app-pub-3940256099942544/6300978111 loaded at Bottom for children"));
		Assert.Equal(1, Count("interstitial ca-app-pub-3940256099942544/1033173712 loaded for children"));
		Assert.Equal(1, Count("chartboost interstitial cached at Default"));
	}

	[Fact]
	public void PlayFillsTheBarThenLoadsScene1Once()
	{
		Do("tap play");
		Assert.False(On("play") || On("rateus"));
		Do("wait 0.12");
		var fill = GameObject.Find("fill").GetComponent<tk2dClippedSprite>();
		Assert.Equal(103, fill.SortingOrder);
		float width = fill.ClipRect.width;
		Do("wait 1");
		// The fill's clip width grows by 0.3 a second.
		Near(width + 0.3f, fill.ClipRect.width);
		Do("wait 3");
		Assert.Equal("scene1", Scenes.Current);
		// A single scene line in the log shows the load was asked for just once, even though the
		// bar kept running.
		Assert.Equal(1, Count("scene scene1"));
	}

	[Fact]
	public void RateUsOpensTheStoreUnlessTheExitDialogFlagIsSet()
	{
		GameManager.Instance.b_ExitDialogEnable = true;
		Do("tap rateus");
		// With the flag set nothing is opened, so no open line is logged at all.
		Assert.DoesNotContain("open", Log);
		GameManager.Instance.b_ExitDialogEnable = false;
		Do("tap rateus");
		Assert.Contains("open market://details?id=com.example.trucks", Log);
	}

	[Fact]
	public void EscapeBringsTheExitDialogNoSendsItOutYesQuits()
	{
		Do("key Escape", "wait 1.5");
		Near(0, At("dialoge").position.x);
		Assert.False(On("play") || On("rateus"));
		Do("tap no", "wait 1.5");
		Near(10.6f, At("dialoge").position.x);
		Assert.True(On("play") && On("rateus"));
		Do("tap yes");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void LevelSelectShowsAnAdLocksLevelsAndLoadsLevel1()
	{
		Scenes.Load("scene1");
		Assert.Contains("interstitial shown", Log);
		for (int level = 2; level <= 4; level++)
		{
			Assert.Equal(1, GameObject.Find("l" + level).GetComponent<Image>().color.a);
			Assert.False(GameObject.Find("t" + level).GetComponent<Button>().enabled);
		}
		// Level 2 is locked and its button disabled, and a disabled Button ignores Click, so the
		// scene stays scene1.
		Do("tap t2");
		Assert.Equal("scene1", Scenes.Current);
		Do("tap t1");
		Assert.Equal("scene2", Scenes.Current);
		Scenes.Load("scene1");
		Do("key Escape");
		Assert.Equal("mainmenu", Scenes.Current);
	}

	[Theory]
	[InlineData(2, "scene10")]
	[InlineData(3, "scene7")]
	[InlineData(4, "scene8")]
	public void AnUnlockedLevelShowsOpenAndLoadsItsScene(int level, string scene)
	{
		PlayerPrefs.SetInt("level" + level + "_saves", 1);
		Scenes.Load("scene1");
		// An unlocked level hides its lock image, enables its animator and plays its smoke. Levels
		// 2, 3 and 4 lead to scene10, scene7 and scene8.
		Assert.Equal(0, GameObject.Find("l" + level).GetComponent<Image>().color.a);
		Assert.True(GameObject.Find("h" + level).GetComponent<Animator>().enabled);
		Assert.True(Playing("Smoke" + level));
		Do("tap t" + level);
		Assert.Equal(scene, Scenes.Current);
	}

	[Fact]
	public void ASecondLevelTapBeforeTheLoadIsIgnored()
	{
		PlayerPrefs.SetInt("level2_saves", 1);
		Scenes.Load("scene1");
		var menu = GameObject.Find("scene1").GetComponent<scene1>();
		// Both choices are made before a frame runs. The load happens on the frame and follows the
		// first choice, level 2.
		menu.step1(2);
		menu.step1(1);
		Engine.Frame();
		Assert.Equal("scene10", Scenes.Current);
	}

	[Fact]
	public void AdsCallsShowReloadShowHideAndFallBackToTheInterstitial()
	{
		TsAdsManager.ShowAdmobInterstitial();
		TsAdsManager.InitializeAdmobInterstitial();
		TsAdsManager.VisibleAdmob();
		TsAdsManager.HideAdmob();
		TsAdsManager.ShowUnityAd();
		TsAdsManager.ShowChartboost();
		TsAdsManager.LoadMoreFun();
		// Both totals include the main menu's own setup. Its interstitial load plus
		// InitializeAdmobInterstitial make the two loads. Because the constructor set isSupported
		// to false, ShowUnityAd falls back to the interstitial, which makes the second show.
		Assert.Equal(2, Count("interstitial shown"));
		Assert.Equal(2, Count("interstitial ca-app-pub-3940256099942544/1033173712 loaded for children"));
		Assert.Equal(2, Count("banner shown"));
		Assert.Equal(1, Count("banner hidden"));
		Assert.Contains("chartboost interstitial shown at Default", Log);
		Assert.Contains("open market://search?q=pub:Example Publisher A", Log);
	}

	[Fact]
	public void ATopBannerAndAReadyUnityAdShowWhereSet()
	{
		// FirstTimeFlag is cleared so this new manager runs its setup on its first frame, reading
		// the banner position and Unity id set below. Because isSupported is true, the Unity ad is
		// shown instead of the interstitial.
		TsAdsManager.FirstTimeFlag = false;
		Advertisement.isSupported = true;
		var ads = new GameObject("ads").AddComponent<TsAdsManager>();
		ads.BannerPosition = AMPosition.Top;
		ads.PSUnityID = "14851";
		Engine.Frame();
		Assert.Contains(" loaded at Top for children", Log);
		TsAdsManager.ShowUnityAd();
		Assert.Contains("unity ad shown", Log);
		Assert.DoesNotContain("interstitial shown", Log);
	}

	[Fact]
	public void MoreGamesOpensNothingForAnUnknownAccountOrWhileTheDialogFlagIsSet()
	{
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.LoadMoreFun();
		GameManager.Instance.b_ExitDialogEnable = false;
		TsAdsManager.FirstTimeFlag = false;
		// Casting 99 gives an account value the enum does not name, and LoadMoreFun opens nothing
		// for it.
		new GameObject("ads").AddComponent<TsAdsManager>().GameAccount = (AccountName)99;
		Engine.Frame();
		TsAdsManager.LoadMoreFun();
		Assert.DoesNotContain("open", Log);
	}
}
