/*
 * Toggles music on release. It flips GameLoop.music, relabels the button from the localized table
 * at 56 or 49 plus the language, stops or plays the Soundtrack object's AudioSource, and saves the
 * choice.
 */
using UnityEngine;

public class inGameMenuOptionsMusic : MonoBehaviour {

	public TextMesh ombt;

	AudioSource msc;

	// Use this for initialization
	void Start () {
		// The source is found by object name, so without a Soundtrack object OnMouseUp throws.
		msc=GameObject.Find("Soundtrack").GetComponent<AudioSource>();
	}
	
	void OnMouseUp(){
		if(GameLoop.music){
			GameLoop.music=false;
			ombt.text=GameLoop.localizedText[56+GameLoop.language];
			msc.Stop();
			PlayerPrefs.SetInt("Music",0);
		}else{
			GameLoop.music=true;
			ombt.text=GameLoop.localizedText[49+GameLoop.language];
			msc.Play();
			PlayerPrefs.SetInt("Music",1);
		}
	}
}
