/*
 * Toggles sound effects on release. It flips GameLoop.sounds, relabels the button from the
 * localized table at 70 or 63 plus the language, and saves the choice.
 */
using UnityEngine;

public class inGameMenuOptionsSounds : MonoBehaviour {

	public TextMesh osst;

	void OnMouseUp(){
		if(GameLoop.sounds){
			GameLoop.sounds=false;
			osst.text=GameLoop.localizedText[70+GameLoop.language];
			PlayerPrefs.SetInt("Sounds",0);
		}else{
			GameLoop.sounds=true;
			osst.text=GameLoop.localizedText[63+GameLoop.language];
			PlayerPrefs.SetInt("Sounds",1);
		}
	}

}
