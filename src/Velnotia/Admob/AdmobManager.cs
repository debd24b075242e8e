using UnityEngine;
using GoogleMobileAds.Api;

namespace Velnotia.Admob {
	/// <summary>
	/// Requests and shows the ads, and sends each interstitial and rewarded-video event with
	/// SendMessage to the components on its own object, under the names they carry.
	/// </summary>
	public class AdmobManager : MonoBehaviour 
	{
		public static AdmobManager Instance { get; private set; }

		public string bannerAdUnitId;
		public string interstitialAdUnitId;
		public string rewardedVideoAdUnitId;

		private InterstitialAd interstitial;

		void Awake() {
			Instance = this;
			RewardBasedVideoAd rewardedVideo = RewardBasedVideoAd.Instance;
			rewardedVideo.OnAdLoaded += (sender, args) => SendMessage ("OnRewardedVideolLoaded");
			rewardedVideo.OnAdFailedToLoad += (sender, args) => SendMessage ("OnRewardedVideoFailedToLoad");
			rewardedVideo.OnAdOpening += (sender, args) => SendMessage ("OnRewardedVideoOpened");
			rewardedVideo.OnAdStarted += (sender, args) => SendMessage ("OnRewardedVideoStarted");
			rewardedVideo.OnAdRewarded += (sender, args) => SendMessage ("OnRewardedVideoEnded");
			rewardedVideo.OnAdClosed += (sender, args) => SendMessage ("OnRewardedVideoClosed");
			rewardedVideo.OnAdLeavingApplication += (sender, args) => SendMessage ("OnRewardedVideoLeavingApp");
		}

		/// <summary>
		/// Hands the loaded banner to the caller, which hides or destroys it; a null size is a
		/// standard banner.
		/// </summary>
		public BannerView RequestBanner(AdPosition position, AdSize size) {
			BannerView banner = new BannerView (bannerAdUnitId, size ?? AdSize.Banner, position);
			banner.LoadAd (new AdRequest.Builder ().Build ());
			return banner;
		}

		public void RequestInterstitial() {
			interstitial = new InterstitialAd (interstitialAdUnitId);
			interstitial.OnAdLoaded += (sender, args) => SendMessage ("OnInterstitialLoaded");
			interstitial.OnAdFailedToLoad += (sender, args) => SendMessage ("OnInterstitialFailedToLoad");
			interstitial.OnAdOpening += (sender, args) => SendMessage ("OnInterstitialOpened");
			interstitial.OnAdClosed += (sender, args) => SendMessage ("OnInterstitialClosed");
			interstitial.OnAdLeavingApplication += (sender, args) => SendMessage ("OnInterstitialLeavingApp");
			interstitial.LoadAd (new AdRequest.Builder ().Build ());
		}

		/// <summary>
		/// Shows the interstitial only when it has loaded; otherwise nothing happens.
		/// </summary>
		public void ShowInterstitial() {
			if (interstitial != null && interstitial.IsLoaded ()) {
				interstitial.Show ();
			}
		}

		public void RequestRewardBasedVideo() {
			RewardBasedVideoAd.Instance.LoadAd (new AdRequest.Builder ().Build (), rewardedVideoAdUnitId);
		}

		public void ShowRewardedVideo() {
			if (RewardBasedVideoAd.Instance.IsLoaded ()) {
				RewardBasedVideoAd.Instance.Show ();
			}
		}
	}
}
