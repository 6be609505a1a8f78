/*
 * Acts on a click by the object's name: the install button also stores a flag and opens a store
 * link, and both buttons then clear objects, save MainMenu under Scene and load the loading scene.
 */
using UnityEngine;

public class CrossPromo : MonoBehaviour {


	void OnMouseUp ()
	{
		switch(this.gameObject.name){
		case "InstallButton":
			PlayerPrefs.SetInt("isCrossPromoInstalled",1);
			Application.OpenURL("market://details?id=com.zentadex.horoscope.mahjongg.gp"); 
			DeleteAllGameObjects.Del();
			PlayerPrefs.SetString ("Scene","MainMenu");
			Application.LoadLevel("Loading");
			break;
		case "MaybeLaterButton":
			DeleteAllGameObjects.Del();
			PlayerPrefs.SetString ("Scene","MainMenu");
			Application.LoadLevel("Loading");
			break;


		}


	}
}
