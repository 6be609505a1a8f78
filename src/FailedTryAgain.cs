/*
 * On click, resets the shared static states to MAIN and GAMEPLAY.
 */
using UnityEngine;

public class FailedTryAgain : MonoBehaviour {

	void OnMouseDown(){
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";
	}
}
