/*
 * Asks AdmobManager for a top banner when the object starts, destroying any banner this component
 * already held.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;


namespace Velnotia.Admob {
public class GdtBanner : MonoBehaviour 
{
	private AndroidJavaClass mJc;
	private AndroidJavaObject mJo;
	private BannerView banner;

		 void Start() {
			if (banner!=null) {
				banner.Destroy();
			}
			banner = AdmobManager.Instance.RequestBanner(AdPosition.Top, null);
		
		}

}
}
