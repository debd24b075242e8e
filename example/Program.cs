// The start: does Unity's part and no more. It sets the progress that earlier play would have
// saved, builds the objects that the scenes would hold, plays frames, delivers the player's
// presses and clicks, and prints what each script did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Velnotia.Admob;

PlayerPrefs.SetInt ("level1", 1);
PlayerPrefs.SetInt ("level2", 1);
PlayerPrefs.SetInt ("level3", 1);

// Choose a level: chapter 1's menu with its 18 locks and its panel.
LevelSelectMenu menu = new GameObject ("LevelSelectMenu").AddComponent<LevelSelectMenu> ();
menu.myChapter = 1;
menu.locks = Enumerable.Range (1, 18).Select (i => new GameObject ("lock" + i)).ToArray ();
menu.levelSelectPanel = new GameObject ("LevelSelectPanel").AddComponent<RectTransform> ();
GameObject.PlayFrame ();
Console.WriteLine ("Hidden locks: " + string.Join (", ", menu.locks.Where (l => !l.activeSelf).Select (l => l.name)));
Console.WriteLine ("Panel x: " + menu.levelSelectPanel.localPosition.x);
menu.selectLevel (5);
Console.WriteLine ("After selectLevel(5), loaded level: \"" + Application.loadedLevelName + "\"");
menu.selectLevel (4);
Console.WriteLine ("After selectLevel(4), loaded level: \"" + Application.loadedLevelName + "\"");

// Keep scores in the level just loaded.
ScoreKeeperScript scores = new GameObject ("ScoreKeeper").AddComponent<ScoreKeeperScript> ();
SaveScore (40);
SaveScore (70);
SaveScore (50);
menu.selectLevel (3);
SaveScore (30);

void SaveScore (int score) {
	scores.saveScore (score);
	Console.WriteLine ("saveScore(" + score + ") in " + Application.loadedLevelName + ": best " + scores.getScore () + ", total " + scores.getTotalScore ());
}

// Ride the bike: its body, rear wheel and four buttons.
GameObject bike = new GameObject ("Bike") { tag = "bikebody" };
Rigidbody2D body = bike.AddComponent<Rigidbody2D> ();
BikeController controller = bike.AddComponent<BikeController> ();
controller.leanTorque = 5;
controller.wheelTorque = 20;
controller.rearWheel = new GameObject ("RearWheel").AddComponent<Rigidbody2D> ();
foreach (ControlButtonScript.myAction action in new[] { ControlButtonScript.myAction.leanBack, ControlButtonScript.myAction.LeanForward, ControlButtonScript.myAction.Accelerate, ControlButtonScript.myAction.Brake }) {
	ControlButtonScript button = new GameObject (action + "Button").AddComponent<ControlButtonScript> ();
	button.action = action;
	button.OnPointerDown (null);
	GameObject.PlayFrame ();
	Console.WriteLine (action + " pressed: body " + body.angularVelocity + ", wheel " + controller.rearWheel.angularVelocity);
	button.OnPointerUp (null);
	GameObject.PlayFrame ();
	Console.WriteLine (action + " released: body " + body.angularVelocity + ", wheel " + controller.rearWheel.angularVelocity);
}

// Ads: the manager with its ids, the event log, the test panel, and the start-up banner and interstitial.
GameObject ads = new GameObject ("Admob");
AdmobManager manager = ads.AddComponent<AdmobManager> ();
manager.bannerAdUnitId = "example-banner";
manager.interstitialAdUnitId = "example-interstitial";
manager.rewardedVideoAdUnitId = "example-rewarded-video";
ads.AddComponent<AdmobController> ();
SampleSceneController panel = ads.AddComponent<SampleSceneController> ();
panel.infoLabel = new GameObject ("InfoLabel").AddComponent<Text> ();
panel.ClearInfo ();
new GameObject ("GdtBanner").AddComponent<GdtBanner> ();
new GameObject ("GdtIn").AddComponent<GdtIn> ();
GameObject.PlayFrame ();
panel.ShowTopBanner ();
panel.ShowBottomBanner ();
panel.HideBanner ();
panel.LoadInterstitial ();
panel.ShowInterstitial ();
panel.LoadRewardedVideo ();
panel.ShowRewardedVideo ();
Console.Write (panel.infoLabel.text);

// The signature check, last: this stand-in phone holds the example's own app, which it refuses.
AndroidJavaObject.installedPackageName = "org.example.bikegame";
AndroidJavaObject.installedCertificate = System.Text.Encoding.UTF8.GetBytes ("the example's own certificate");
Application.quitting += () => {
	Console.WriteLine ("The signature check quit the app.");
	Environment.Exit (0);
};
new GameObject ("Verify").AddComponent<VerifyScript> ();
GameObject.PlayFrame ();
Console.WriteLine ("The signature check let the app run.");
