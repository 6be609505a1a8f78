using UnityEngine;

public class SuccessQuit : MonoBehaviour {
	//Removes all game objects and loads the main menu
	//through the loading scene
	void OnMouseDown() {
		DeleteAllGameObjects.Del();
		PlayerPrefs.SetString("Scene", "MainMenu");
		Application.LoadLevel("Loading");
	}
}
