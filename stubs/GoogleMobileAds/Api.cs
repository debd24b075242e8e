// Stand-in for the Google Mobile Ads plugin and its ad service, which can't be had here: only the
// members that AdmobManager calls. A load with an empty ad unit id fails, any other succeeds;
// Show plays a loaded ad at once. It makes no clicks, so no ad leaves the application.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public enum AdPosition { Top, Bottom }

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	/// <summary>
	/// Logs when it is shown at its position, hidden or destroyed.
	/// </summary>
	public class BannerView {
		private readonly string adUnitId;
		private readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			Debug.Log (string.IsNullOrEmpty (adUnitId) ? "Banner failed to load" : "Banner shown at " + position);
		}

		public void Hide () {
			Debug.Log ("Banner hidden at " + position);
		}

		public void Destroy () {
			Debug.Log ("Banner destroyed at " + position);
		}
	}

	/// <summary>
	/// What the two full-screen ads of this stand-in share; a shown ad has to be loaded again.
	/// </summary>
	public class FullScreenAd {
		public event EventHandler OnAdLoaded, OnAdFailedToLoad, OnAdOpening, OnAdClosed;
#pragma warning disable 0067
		public event EventHandler OnAdLeavingApplication;
#pragma warning restore 0067
		private bool loaded;

		protected void Load (string adUnitId) {
			loaded = !string.IsNullOrEmpty (adUnitId);
			(loaded ? OnAdLoaded : OnAdFailedToLoad)?.Invoke (this, EventArgs.Empty);
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			if (!loaded) {
				return;
			}
			loaded = false;
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			Play ();
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}

		protected virtual void Play () {
		}
	}

	public class InterstitialAd : FullScreenAd {
		private readonly string adUnitId;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			Load (adUnitId);
		}
	}

	public class RewardBasedVideoAd : FullScreenAd {
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd ();
		public event EventHandler OnAdStarted, OnAdRewarded;

		public void LoadAd (AdRequest request, string adUnitId) {
			Load (adUnitId);
		}

		/// <summary>
		/// The video starts and plays to its end, which earns the reward.
		/// </summary>
		protected override void Play () {
			OnAdStarted?.Invoke (this, EventArgs.Empty);
			OnAdRewarded?.Invoke (this, EventArgs.Empty);
		}
	}
}
