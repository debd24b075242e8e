/*
 * Keeps a best score per scene, keyed by the loaded scene's name, and a running total of those
 * bests, both in PlayerPrefs.
 */
using UnityEngine;


public class ScoreKeeperScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only a strictly higher score replaces the stored best; a tie or lower score changes nothing.
	/// On a first save any value is stored, even zero or negative.
	/// </summary>
	public void saveScore(int newScore){
		string key = "score" + Application.loadedLevelName;
		int oldScore = 0;
		if(PlayerPrefs.HasKey(key)){
			oldScore = PlayerPrefs.GetInt(key);
			if(oldScore < newScore){
				PlayerPrefs.SetInt (key, newScore);
				updateTotalScore (newScore, oldScore);
			}
		} else{
			PlayerPrefs.SetInt (key, newScore);
			updateTotalScore (newScore, 0);
		}


	}

	public int getScore(){
		string key = "score" + Application.loadedLevelName;
		if(PlayerPrefs.HasKey(key)){
			return PlayerPrefs.GetInt(key);
		} else {
			return 0;
		}
	}

	/// <summary>
	/// Shifts the total by the difference instead of re-summing all scenes: old best 40, new 70,
	/// total 100 becomes 130. With no stored total it starts from 0.
	/// </summary>
	private void updateTotalScore(int newScore, int oldScore){
		int totalScore = 0;
		if(PlayerPrefs.HasKey("totalScore")){
			totalScore = PlayerPrefs.GetInt("totalScore");
			totalScore -= oldScore;
			totalScore += newScore;
			PlayerPrefs.SetInt("totalScore", totalScore);
		} else {
			totalScore -= oldScore;
			totalScore += newScore;
			PlayerPrefs.SetInt("totalScore", totalScore);
		}
	}

	public int getTotalScore(){
		if(PlayerPrefs.HasKey("totalScore")){
			return PlayerPrefs.GetInt("totalScore");
		} else {
			return 0;
		}
	}

}
