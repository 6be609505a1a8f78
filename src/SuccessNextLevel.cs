using UnityEngine;

public class SuccessNextLevel : MonoBehaviour {
	//Starts the next round: resets the score, loads the game
	//and puts the game back into the gameplay state
	void OnMouseDown() {
		//set score to 0
		GameLoop.score = 0;
		// The score is zeroed before loading so the new level starts from zero.
		GameLoop.loadGame();
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";	}
}
