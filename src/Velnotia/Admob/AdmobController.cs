/*
 * Writes a console message for each interstitial and rewarded-video ad event. The handlers take no
 * arguments and keep no state, so they can be called in any order.
 */
using UnityEngine;

namespace Velnotia.Admob {
public class AdmobController : MonoBehaviour 
{
		public AdmobController() {
			
		}

	void Awake() {
			
	}

	void Start() {

	}

	public void OnInterstitialLoaded() {
		Debug.Log("Interstitial loaded");
	}

	public void OnInterstitialFailedToLoad() {
		Debug.Log("Interstitial failed to load");
	}
	
	public void OnInterstitialOpened() {
		Debug.Log("Interstitial opened");
	}

	public void OnInterstitialClosed() {
		Debug.Log("Interstitial closed");
	}

	public void OnInterstitialLeavingApp() {
		Debug.Log("Interstitial clicked. Leaving app...");
	}
	

	/// <summary>
	/// Handler names match those in SampleSceneController, which append the same events to an
	/// on-screen label instead of the log.
	/// </summary>
	public void OnRewardedVideolLoaded() {
		Debug.Log("Rewarded Video loaded");
	}

	public void OnRewardedVideoFailedToLoad() {
		Debug.Log("Rewarded Video failed to load");
	}
	
	public void OnRewardedVideoOpened() {
		Debug.Log("Rewarded Video opened");
	}
	
	public void OnRewardedVideoClosed() {
		Debug.Log("RewardedV ideo closed");
	}
	
	public void OnRewardedVideoLeavingApp() {
		Debug.Log("Rewarded Video clicked. Leaving app...");
	}
	
	public void OnRewardedVideoStarted() {
		Debug.Log("Rewarded  Video started");
	}
	
	public void OnRewardedVideoEnded() {
		Debug.Log("Rewarded  Video ended. Get your reward!");
	}
}
}
