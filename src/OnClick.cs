/*
 * Stores the language index for the flag object that was clicked and deletes the game objects. It
 * then goes through the Loading scene to MainMenu or CrossPromo, depending on the
 * isCrossPromoInstalled preference.
 */
using UnityEngine;

public class OnClick : MonoBehaviour {

	void OnMouseUp () {
		// An object name that matches no case leaves the stored language unchanged.
		switch(gameObject.name){
			case "Flag_UKUS":
			PlayerPrefs.SetInt("Language", 0);
			break;
			case "Flag_JP":
			PlayerPrefs.SetInt("Language", 1);
			break;
			case "Flag_ES":
			PlayerPrefs.SetInt("Language", 2);
			break;
			case "Flag_DE":
			PlayerPrefs.SetInt("Language", 3);
			break;
			case "Flag_HU":
			PlayerPrefs.SetInt("Language", 4);
			break;
			case "Flag_FR":
			PlayerPrefs.SetInt("Language", 5);
			break;
			case "Flag_IT":
			PlayerPrefs.SetInt("Language", 6);
			break;
		}

		DeleteAllGameObjects.Del();
		// On the first click, the key is created as 0 but MainMenu is still chosen. Later clicks,
		// while it is still 0, go to CrossPromo.
		if(!PlayerPrefs.HasKey("isCrossPromoInstalled")){
			PlayerPrefs.SetInt("isCrossPromoInstalled",0);
			PlayerPrefs.SetString("Scene","MainMenu");
			Application.LoadLevel("Loading");
		}else{
			if(PlayerPrefs.GetInt("isCrossPromoInstalled")==0){
				PlayerPrefs.SetString("Scene","CrossPromo");
				Application.LoadLevel("Loading");
			}else{
				PlayerPrefs.SetString("Scene","MainMenu");
				Application.LoadLevel("Loading");
			}
		}
	}
}
