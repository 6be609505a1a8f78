using UnityEngine;

public class LastLevelQuit : MonoBehaviour {
	//Remove all game objects and go back to the main menu
	//through the loading scene
	void OnMouseDown() {
		// Objects are deleted before the scene change, through the loading scene.
		DeleteAllGameObjects.Del();
		PlayerPrefs.SetString("Scene", "MainMenu");
		Application.LoadLevel("Loading");
	}

}
