/*
 * On a launch where the Version key is missing, seeds defaults for settings, high scores and 200
 * per-level score slots for each difficulty. Then, if music is enabled, plays the assigned track.
 */
using UnityEngine;

public class SelectLanguage : MonoBehaviour {

	public AudioSource msc;

	void Awake(){
		// Keeps the screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}


	void Start () {

		if(!PlayerPrefs.HasKey("Version")){
			PlayerPrefs.SetString("Version","1.0");
			PlayerPrefs.SetString("Difficulty",string.Empty);
			PlayerPrefs.SetInt("HighScoreEasy",0);
			PlayerPrefs.SetInt("HighScoreNormal",0);
			PlayerPrefs.SetInt("HighScoreHard",0);
			PlayerPrefs.SetInt("SelectedLevel",0);
			PlayerPrefs.SetInt("UnlockedLevel",0);
			PlayerPrefs.SetInt("Music",1);
			PlayerPrefs.SetInt("Sounds",1);
			// This writes keys LevelHSEasy0 to LevelHSEasy199, and the next two loops do the same
			// for Normal and Hard.
			for(int c=0;c<200;c++){
				PlayerPrefs.SetInt("LevelHSEasy"+c,0);
			}
			for(int c=0;c<200;c++){
				PlayerPrefs.SetInt("LevelHSNormal"+c,0);
			}
			for(int c=0;c<200;c++){
				PlayerPrefs.SetInt("LevelHSHard"+c,0);
			}
		}

		// Seeding sets Music to 1, so a fresh install starts with music playing.
		if(PlayerPrefs.GetInt("Music")==1){
			msc.Play();
		}
	}
}
