using UnityEngine;

/// <summary>
/// Click handler for the quit entry; ignored unless the game is paused.
/// </summary>
public class InGameMenuQuit : MonoBehaviour {
	//When player clicks on the quit option if we are in the correct gamestate
	//The inGameMenuState switches to QUIT and 
	//the quit menu comes up instead the main pause menu
	void OnMouseDown() {
		if (GameLoop.gameState == "GAMEPAUSED") {
			GameLoop.inGameMenuState = "QUIT";
		}
	}
}
