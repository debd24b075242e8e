/*
 * Requests an interstitial through AdmobManager on Start and calls show after a fixed two-second
 * coroutine wait.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds;
using GoogleMobileAds.Api;


namespace Velnotia.Admob {
	public class GdtIn : MonoBehaviour 
	{

		void Start() {
			ShowInterstitialAd ();
		}

		/// <summary>
		/// Each call starts its own request and its own delayed show, so repeated calls queue
		/// repeated shows.
		/// </summary>
		public void ShowInterstitialAd() {
			AdmobManager.Instance.RequestInterstitial ();
			StartCoroutine(WaitAndShowInterstitial(2.0F));
		}

		private IEnumerator WaitAndShowInterstitial(float waitTime) {
			yield return new WaitForSeconds(waitTime);
			AdmobManager.Instance.ShowInterstitial();
		}

	}
}
