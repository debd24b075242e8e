/*
 * Checks the level menu, the score keeper, the bike's buttons and the signature check through
 * their effects on the scene, the saves and Application.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The Unity stand-in keeps one scene in static state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh scene with nothing saved.
/// </summary>
public abstract class SceneTest {
	/// <summary>
	/// Loading "test" drops every object not kept with DontDestroyOnLoad and names the loaded
	/// level, so an assertion that the level is still "test" means nothing was loaded.
	/// </summary>
	protected SceneTest () {
		Application.LoadLevel ("test");
		PlayerPrefs.DeleteAll ();
	}
}

public class LevelSelectTests : SceneTest {
	private static LevelSelectMenu Menu (int chapter, int lockCount) {
		LevelSelectMenu menu = new GameObject ("menu").AddComponent<LevelSelectMenu> ();
		menu.myChapter = chapter;
		menu.locks = Enumerable.Range (0, lockCount).Select (i => new GameObject ("lock")).ToArray ();
		menu.levelSelectPanel = new GameObject ("panel").AddComponent<RectTransform> ();
		// AddComponent ran Awake before these fields were set; this frame's Start and Update are
		// the first calls that can see them.
		GameObject.PlayFrame ();
		return menu;
	}

	[Fact]
	public void Chapter1HidesOneLockPerSavedLevelAndLoadsOnlyUnlockedLevels () {
		PlayerPrefs.SetInt ("level1", 1);
		PlayerPrefs.SetInt ("level2", 1);
		LevelSelectMenu menu = Menu (1, 18);
		// With level1 and level2 saved, the first two locks are hidden; then level 3, the one
		// after the last saved, loads and level 4 does not.
		Assert.Equal (Enumerable.Range (0, 18).Select (i => i >= 2), menu.locks.Select (l => l.activeSelf));
		Assert.Equal (1862.360f, menu.levelSelectPanel.localPosition.x);
		menu.selectLevel (4);
		Assert.Equal ("test", Application.loadedLevelName);
		menu.selectLevel (3);
		Assert.Equal ("level3", Application.loadedLevelName);
	}

	[Fact]
	public void Chapter2CountsFromLevel18 () {
		// Chapter 2's levels start after 18: saving level18 opens level19 but not level20.
		PlayerPrefs.SetInt ("level18", 1);
		LevelSelectMenu menu = Menu (2, 11);
		menu.selectLevel (20);
		Assert.Equal ("test", Application.loadedLevelName);
		menu.selectLevel (19);
		Assert.Equal ("level19", Application.loadedLevelName);
	}

	[Fact]
	public void OtherChaptersUnlockNothing () {
		PlayerPrefs.SetInt ("level1", 1);
		LevelSelectMenu menu = Menu (3, 18);
		menu.selectLevel (1);
		Assert.Equal ("test", Application.loadedLevelName);
		Assert.All (menu.locks, l => Assert.True (l.activeSelf));
	}
}

public class ScoreKeeperTests : SceneTest {
	[Fact]
	public void KeepsTheBestScoreOfEachLevelAndTheirSum () {
		Application.LoadLevel ("level1");
		ScoreKeeperScript scores = new GameObject ("scores").AddComponent<ScoreKeeperScript> ();
		scores.saveScore (40);
		// Each level keeps its best score and the total sums those bests: 40, then 70, and 50
		// leaves 70; in level2, 30 gives a total of 70 + 30 = 100.
		Assert.Equal ((40, 40), (scores.getScore (), scores.getTotalScore ()));
		scores.saveScore (70);
		Assert.Equal ((70, 70), (scores.getScore (), scores.getTotalScore ()));
		scores.saveScore (50);
		Assert.Equal ((70, 70), (scores.getScore (), scores.getTotalScore ()));
		Application.LoadLevel ("level2");
		scores.saveScore (30);
		Assert.Equal ((30, 100), (scores.getScore (), scores.getTotalScore ()));
	}
}

public class BikeTests : SceneTest {
	private static ControlButtonScript Button (ControlButtonScript.myAction action) {
		ControlButtonScript button = new GameObject (action + "Button").AddComponent<ControlButtonScript> ();
		button.action = action;
		return button;
	}

	[Fact]
	public void EachButtonRunsItsActionFromPressToRelease () {
		GameObject bike = new GameObject ("bike") { tag = "bikebody" };
		Rigidbody2D body = bike.AddComponent<Rigidbody2D> ();
		BikeController controller = bike.AddComponent<BikeController> ();
		controller.leanTorque = 1;
		controller.wheelTorque = 1;
		Rigidbody2D wheel = controller.rearWheel = new GameObject ("wheel").AddComponent<Rigidbody2D> ();
		wheel.angularVelocity = -5;
		// With both torques 1 and the wheel at -5, lean back turns the body to 1, lean forward
		// back to 0, accelerate takes the wheel to -6 and brake stops it at 0; the frame after
		// each release leaves both unchanged.
		var steps = new (ControlButtonScript.myAction, float, float)[] {
			(ControlButtonScript.myAction.leanBack, 1, -5),
			(ControlButtonScript.myAction.LeanForward, 0, -5),
			(ControlButtonScript.myAction.Accelerate, 0, -6),
			(ControlButtonScript.myAction.Brake, 0, 0),
		};
		foreach ((ControlButtonScript.myAction action, float bodyTurn, float wheelTurn) in steps) {
			ControlButtonScript button = Button (action);
			button.OnPointerDown (null);
			GameObject.PlayFrame ();
			Assert.Equal ((bodyTurn, wheelTurn), (body.angularVelocity, wheel.angularVelocity));
			button.OnPointerUp (null);
			GameObject.PlayFrame ();
			Assert.Equal ((bodyTurn, wheelTurn), (body.angularVelocity, wheel.angularVelocity));
		}
		ControlButtonScript accelerate = Button (ControlButtonScript.myAction.Accelerate);
		accelerate.OnPointerDown (null);
		// Leaving the button without releasing it does not stop accelerating, so each of the next
		// two frames adds -1, taking the wheel from 0 to -2.
		accelerate.OnPointerExit (null);
		GameObject.PlayFrame ();
		GameObject.PlayFrame ();
		Assert.Equal (-2f, wheel.angularVelocity);
	}
}

public class VerifyTests : SceneTest {
	[Fact]
	public void QuitsForAnotherCertificateAndAnotherPackageName () {
		AndroidJavaObject.installedPackageName = "org.example.tests";
		AndroidJavaObject.installedCertificate = new byte[] { 48, 130, 1, 200 };
		int quits = 0;
		Action countQuit = () => quits++;
		Application.quitting += countQuit;
		// Quit here only raises quitting and the process goes on, so the check runs past its first
		// failure: the package name and the certificate both differ, and each gives one quit.
		new GameObject ("verify").AddComponent<VerifyScript> ();
		GameObject.PlayFrame ();
		Application.quitting -= countQuit;
		Assert.Equal (2, quits);
	}
}
