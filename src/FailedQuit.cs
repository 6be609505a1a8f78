/*
 * On click, clears objects, saves MainMenu under Scene and loads the loading scene.
 */
using UnityEngine;

public class FailedQuit : MonoBehaviour {

	void  OnMouseDown ()
	{
		DeleteAllGameObjects.Del();
		
		PlayerPrefs.SetString ("Scene","MainMenu");
		Application.LoadLevel("Loading");
	}
}
