/*
 * On release, sets the shared in-game menu state back to the main panel.
 */
using UnityEngine;

public class inGameMenuOptionsBack : MonoBehaviour {

	void OnMouseUp(){
		GameLoop.inGameMenuState="MAIN";
	}
}
