/*
 * On start, reads the app's package name and the hash code of its first signing signature through
 * the Android Java bridge, and quits if either differs from a fixed expected value.
 */
using UnityEngine;

public class VerifyScript : MonoBehaviour {
	private AndroidJavaClass mJc;
	private AndroidJavaObject mJo;
	private AndroidJavaObject[] Signatures;
	private string packageName;

	void Start () {
		mJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		mJo = mJc.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject packageManager = mJo.Call<AndroidJavaObject>("getPackageManager");
		packageName = mJo.Call<string>("getPackageName");
		int flagNumber = packageManager.GetStatic<int>("GET_SIGNATURES");
		AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo",packageName,flagNumber);
		Signatures = packageInfo.Get<AndroidJavaObject[]>("signatures");
		// With no signatures returned, the hash check is skipped and only the package-name check
		// applies.
		if (Signatures!=null && Signatures.Length>0) {
			int signHashCode = Signatures[0].Call<int>("hashCode");
			if (signHashCode!=-249861293) Application.Quit();
		}
		if (!packageName.Equals ("com.belmerel.mymountbike")) {
			Application.Quit();
		}
	}
}
