/*
 * Checks the ad scripts through what reaches the label of one shared panel and what the ad stubs
 * print through Debug.Log.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Velnotia.Admob;
using Xunit;

public class AdTests : SceneTest {
	private const string InterstitialId = "test-interstitial";
	private const string RewardedVideoId = "test-rewarded-video";
	/// <summary>
	/// One ad object for all these tests: SampleSceneController keeps it across scenes, as in the game.
	/// </summary>
	private static readonly SampleSceneController panel = Panel ();
	private readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// Redirecting Console here, after the base constructor has loaded the test scene, keeps
	/// earlier output out of this test's log; ClearInfo resets the shared label so its text starts
	/// again at "Info:".
	/// </summary>
	public AdTests () {
		Console.SetOut (log);
		panel.ClearInfo ();
	}

	private static SampleSceneController Panel () {
		GameObject ads = new GameObject ("ads");
		AdmobManager manager = ads.AddComponent<AdmobManager> ();
		manager.bannerAdUnitId = "test-banner";
		manager.interstitialAdUnitId = InterstitialId;
		manager.rewardedVideoAdUnitId = RewardedVideoId;
		ads.AddComponent<AdmobController> ();
		SampleSceneController panel = ads.AddComponent<SampleSceneController> ();
		panel.infoLabel = new GameObject ("info").AddComponent<Text> ();
		return panel;
	}

	private string[] Lines () {
		return log.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void GdtBannerStartShowsATopBanner () {
		new GameObject ("banner").AddComponent<GdtBanner> ();
		GameObject.PlayFrame ();
		Assert.Equal (new[] { "Banner shown at Top" }, Lines ());
	}

	[Fact]
	public void GdtInStartShowsTheLoadedInterstitialAfterItsWait () {
		new GameObject ("interstitial").AddComponent<GdtIn> ();
		// StartCoroutine runs the whole routine inside this frame and sleeps through each
		// WaitForSeconds for real, so the text is complete when PlayFrame returns.
		GameObject.PlayFrame ();
		Assert.Equal ("Info:\nInterstitial Loaded\nInterstitial opened\nInterstitial closed\n", panel.infoLabel.text);
	}

	[Fact]
	public void PanelAndControllerLogEachAdFromLoadToClose () {
		panel.LoadInterstitial ();
		panel.ShowInterstitial ();
		panel.LoadRewardedVideo ();
		panel.ShowRewardedVideo ();
		// Show on the ad stubs fires opening, then for the video its start and reward, then
		// closed, all within the call, so each event arrives in this order.
		Assert.Equal ("Info:\nInterstitial Loaded\nInterstitial opened\nInterstitial closed\n"
			+ "Rewarded Video loaded\nRewarded Video opened\nRewarded  Video started\n"
			+ "Rewarded  Video ended. Get your reward!\nRewardedV ideo closed\n", panel.infoLabel.text);
		Assert.Equal (new[] { "Interstitial loaded", "Interstitial opened", "Interstitial closed",
			"Rewarded Video loaded", "Rewarded Video opened", "Rewarded  Video started",
			"Rewarded  Video ended. Get your reward!", "RewardedV ideo closed" }, Lines ());
	}

	[Fact]
	public void ShowingBeforeALoadOrAfterAFailedLoadShowsNothing () {
		panel.ShowInterstitial ();
		panel.ShowRewardedVideo ();
		// An empty id makes the load fail, so only the failure is reported and the ad stays
		// unloaded; the ids are put back because the manager is shared with the other tests.
		AdmobManager.Instance.interstitialAdUnitId = "";
		AdmobManager.Instance.rewardedVideoAdUnitId = "";
		panel.LoadInterstitial ();
		panel.LoadRewardedVideo ();
		AdmobManager.Instance.interstitialAdUnitId = InterstitialId;
		AdmobManager.Instance.rewardedVideoAdUnitId = RewardedVideoId;
		panel.ShowInterstitial ();
		panel.ShowRewardedVideo ();
		Assert.Equal ("Info:\nInterstitial failed to load\nRewarded Video failed to load\n", panel.infoLabel.text);
	}

	[Fact]
	public void PanelReplacesAndHidesItsBanner () {
		// Showing a second banner destroys the first, and HideBanner hides without destroying.
		panel.ShowTopBanner ();
		panel.ShowBottomBanner ();
		panel.HideBanner ();
		Assert.Equal (new[] { "Banner shown at Top", "Banner destroyed at Top", "Banner shown at Bottom", "Banner hidden at Bottom" }, Lines ());
	}
}
