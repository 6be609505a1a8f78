using UnityEngine;

public class InGameMenuQuitQuit : MonoBehaviour {
	void OnMouseDown() {
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";
		//Remember how much time already passed in previous round ;)
		Slot.slotPrevTime = Time.timeSinceLevelLoad - Slot.slotPrevTime;
		DeleteAllGameObjects.Del();
		// The loading scene reads this key to know which scene to open next.
		PlayerPrefs.SetString("Scene", "MainMenu");
		Application.LoadLevel("Loading");
	}
}
