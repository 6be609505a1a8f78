using UnityEngine;

/// <summary>
/// Click handler for the options entry; it only acts while the game is paused.
/// </summary>
public class InGameMenuOptions : MonoBehaviour {
	//When player clicks on the options if we are in the correct gamestate
	//The inGameMenuState switches to OPTIONS and 
	//options menu comes up instead the main pause menu
	void OnMouseDown() {
		if (GameLoop.gameState == "GAMEPAUSED") {
			GameLoop.inGameMenuState = "OPTIONS";
		}
	}
}
