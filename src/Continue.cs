/*
 * On press, deletes the game objects and loads the Loading scene, with LevelSelect stored as the
 * next scene.
 */
using UnityEngine;

public class Continue : MonoBehaviour {

	void OnMouseDown(){
		DeleteAllGameObjects.Del();
		PlayerPrefs.SetString("Scene","LevelSelect");
		Application.LoadLevel("Loading");
	}
}
