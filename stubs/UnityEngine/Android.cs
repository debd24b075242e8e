// Stand-in for Unity's Java bridge and for the phone behind it, which can't be had here: only
// what VerifyScript calls. It answers, as a phone would, for one installed app whose package
// name and certificate bytes are set here; anything else throws.
using System;
using System.Linq;

namespace UnityEngine {
	public class AndroidJavaObject {
		public static string installedPackageName = "";
		public static byte[] installedCertificate = new byte[0];
		private readonly string className;

		internal AndroidJavaObject (string className) {
			this.className = className;
		}

		public T GetStatic<T> (string fieldName) {
			return (T)Answer (fieldName);
		}

		public T Get<T> (string fieldName) {
			return (T)Answer (fieldName);
		}

		public T Call<T> (string methodName, params object[] args) {
			return (T)Answer (methodName);
		}

		private object Answer (string member) {
			switch (className + "." + member) {
			case "com.unity3d.player.UnityPlayer.currentActivity":
				return new AndroidJavaObject ("android.app.Activity");
			case "android.app.Activity.getPackageManager":
				return new AndroidJavaObject ("android.content.pm.PackageManager");
			case "android.app.Activity.getPackageName":
				return installedPackageName;
			case "android.content.pm.PackageManager.GET_SIGNATURES":
				return 64;
			case "android.content.pm.PackageManager.getPackageInfo":
				return new AndroidJavaObject ("android.content.pm.PackageInfo");
			case "android.content.pm.PackageInfo.signatures":
				return new[] { new AndroidJavaObject ("android.content.pm.Signature") };
			case "android.content.pm.Signature.hashCode":
				// Java's Arrays.hashCode over the signed bytes of the certificate.
				return installedCertificate.Aggregate (1, (hash, b) => 31 * hash + (sbyte)b);
			default:
				throw new InvalidOperationException ("No such Java member: " + className + "." + member);
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}
	}
}
