/*
 * Unlocks one chapter's level buttons from saved progress and loads a level on request. On Start
 * the chapter number picks one scan over PlayerPrefs keys named "level" plus a number; each key
 * found raises the highest loadable level by one, hides the next lock in order and slides the
 * panel to a fixed x for that level. selectLevel then loads only scenes up to that bound, so Start
 * must have run first.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelSelectMenu : MonoBehaviour {
	/// <summary>
	/// Lock overlays in level order; one is hidden per saved key found, so the array needs as many
	/// entries as keys can be found (18 for chapter 1, 11 for chapter 2).
	/// </summary>
	public GameObject[] locks;
	public RectTransform levelSelectPanel;
	public int myChapter;
	/// <summary>
	/// Highest level number selectLevel will load; set only by the chapter scans.
	/// </summary>
	private int canLoadLevel;


	void Start () {
		// Any other chapter value runs no scan and leaves canLoadLevel at 0, so selectLevel loads
		// nothing for positive numbers.
		if (myChapter == 1) {
			checkPlayerProgressChapter1 ();
		}
		if (myChapter == 2) {
			checkPlayerProgressChapter2 ();
		}
	}
	void Update () {
	}

	private void checkPlayerProgressChapter1(){
		Vector3 newVector = levelSelectPanel.transform.localPosition;
		string key;
		int lockIndex = 0;
		// Level 1 is always open and each saved key opens one more. A gap does not stop the scan:
		// with only level1 and level3 saved, canLoadLevel becomes 3 and the first two locks hide.
		canLoadLevel =1;
		for (int i = 1; i <= 18; i++) {
			key = "level" + i;
			if (PlayerPrefs.HasKey (key)) {
				canLoadLevel++;
				locks [lockIndex].SetActive (false);
				lockIndex++;
				// Each later key overwrites the panel x, so it ends at the position for the
				// highest saved level; with level1 and level2 saved it rests at 1862.360. Levels
				// 17 and 18 share one position.
				switch (i) {
				case 1:
					newVector.x = 2165.743f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 2:
					newVector.x = 1862.360f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 3:
					newVector.x = 1555.818f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 4:
					newVector.x = 1258.138f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 5:
					newVector.x = 963.5608f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 6:
					newVector.x = 659.6774f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 7:
					newVector.x = 361.3545f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 8:
					newVector.x = 63.99921f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 9:
					newVector.x = -240.9938f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 10:
					newVector.x = -547.3761f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 11:
					newVector.x = -838.8557f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 12:
					newVector.x = -1137.261f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 13:
					newVector.x = -1431.942f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 14:
					newVector.x = -1731.989f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 15:
					newVector.x = -2031.441f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 16:
					newVector.x = -2337.200f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 17:
					newVector.x = -2642.581f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 18:
					newVector.x = -2642.581f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				}
			} 
		}
	}

	private void checkPlayerProgressChapter2(){
		Vector3 newVector = levelSelectPanel.transform.localPosition;
		string key;
		int lockIndex = 0;
		// Starts from 18 and reads keys level18 to level28, one behind the loop index, so a saved
		// level18 key alone gives canLoadLevel 19 and hides the first lock.
		canLoadLevel =18;
		for (int i = 19; i <= 29; i++) {
			key = "level" + (i-1);
			if (PlayerPrefs.HasKey (key)) {
				canLoadLevel++;
				locks [lockIndex].SetActive (false);
				lockIndex++;
				switch (i) {
				case 19:
					newVector.x = 1379.146f;
					levelSelectPanel.transform.localPosition = newVector;

					break;
				case 20:
					newVector.x = 1102.980f;
					levelSelectPanel.transform.localPosition = newVector;

					break;
				case 21:
					newVector.x = 783.2119f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 22:
					newVector.x = 479.6494f;
					levelSelectPanel.transform.localPosition = newVector;

					break;
				case 23:
					newVector.x = 179.2370f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 24:
					newVector.x = -122.4254f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 25:
					newVector.x = -440.7989f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 26:
					newVector.x = -733.9576f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 27:
					newVector.x = -1043.103f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 28:
					newVector.x = -1339.368f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				case 29:
					newVector.x = -1608.613f;
					levelSelectPanel.transform.localPosition = newVector;
					break;
				}
			}
		}
	}

	public void selectLevel(int levelNo){
		Debug.Log (levelNo);
		string levelName="level";
		// Numbers above canLoadLevel are ignored, while any lower number passes, including one
		// from another chapter. The scene name is "level" plus the number, so 5 loads scene
		// level5.
		if (levelNo <= this.canLoadLevel) {
			levelName += levelNo;
			Debug.Log (levelName);
			Application.LoadLevel (levelName);
		}
	}

}
