using UnityEngine;

/// <summary>
/// Cancel on the quit dialog; returns to the main pause menu only while paused.
/// </summary>
public class InGameMenuQuitCancel : MonoBehaviour {
	//When player clicks on the cancel option if we are in the correct gamestate
	//The inGameMenuState switches to MAIN and 
	//the main pause menu comes back
	void OnMouseDown() {
		if (GameLoop.gameState == "GAMEPAUSED") {
			GameLoop.inGameMenuState = "MAIN";
		}
	}
}
