/*
 * Drives ad requests from UI buttons and records ad events as text in infoLabel. It holds at most
 * one banner: showing a top or bottom banner destroys the previous one first. Interstitials and
 * rewarded videos each take a load call and a separate show call, both passed straight to
 * AdmobManager. The object outlives scene loads, so its banner reference and label text carry
 * across scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

namespace Velnotia.Admob {
	public class SampleSceneController : MonoBehaviour 
	{
	#pragma warning disable 0414
		/// <summary>
		/// Each event handler appends one line here; ClearInfo resets it to the header.
		/// </summary>
		public Text infoLabel;
	#pragma warning restore 0414

		private BannerView banner;

		void Awake() {
			// Keeps this object through scene loads so the banner reference and event handlers
			// stay available.
			GameObject.DontDestroyOnLoad (this.gameObject);
		}

		public void ShowTopBanner() {
			if (banner!=null) {
				banner.Destroy();
			}
			banner = AdmobManager.Instance.RequestBanner(AdPosition.Top, null);
		}

		public void ShowBottomBanner() {
			if (banner!=null) {
				banner.Destroy();
			}
			banner = AdmobManager.Instance.RequestBanner(AdPosition.Bottom, null);
		}

		/// <summary>
		/// Only hides; the banner object stays until the next show call destroys and replaces it.
		/// </summary>
		public void HideBanner() {
			if (banner!=null) {
				banner.Hide ();
			}
		}

		public void LoadInterstitial() {
			AdmobManager.Instance.RequestInterstitial ();
		}

		public void ShowInterstitial() {
			AdmobManager.Instance.ShowInterstitial ();
		}

		public void LoadRewardedVideo() {
			AdmobManager.Instance.RequestRewardBasedVideo ();
		}

		public void ShowRewardedVideo() {
			AdmobManager.Instance.ShowRewardedVideo ();
		}

		public void ClearInfo() {
			infoLabel.text = "Info:\n";
		}

		public void OnInterstitialLoaded() {
			infoLabel.text += "Interstitial Loaded\n";
		}

		public void OnInterstitialFailedToLoad() {
			infoLabel.text += "Interstitial failed to load\n";
		}

		public void OnInterstitialOpened() {
			infoLabel.text += "Interstitial opened\n";
		}

		public void OnInterstitialClosed() {
			infoLabel.text += "Interstitial closed\n";
		}

		public void OnInterstitialLeavingApp() {
			infoLabel.text += "Interstitial leaving app\n";
		}


		/// <summary>
		/// Handler names match those in AdmobController, which log the same events instead of
		/// showing them.
		/// </summary>
		public void OnRewardedVideolLoaded() {
			infoLabel.text += "Rewarded Video loaded\n";
		}

		public void OnRewardedVideoFailedToLoad() {
			infoLabel.text += "Rewarded Video failed to load\n";
		}

		public void OnRewardedVideoOpened() {
			infoLabel.text += "Rewarded Video opened\n";
		}

		public void OnRewardedVideoClosed() {
			infoLabel.text += "RewardedV ideo closed\n";
		}

		public void OnRewardedVideoLeavingApp() {
			infoLabel.text += "Rewarded Video clicked. Leaving app...\n";
		}

		public void OnRewardedVideoStarted() {
			infoLabel.text += "Rewarded  Video started\n";
		}

		public void OnRewardedVideoEnded() {
			infoLabel.text += "Rewarded  Video ended. Get your reward!\n";
		}

	}
}
