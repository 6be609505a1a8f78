using UnityEngine;

public class InGameMenuResumeGame : MonoBehaviour {
	void OnMouseDown() {
		if (GameLoop.gameState == "GAMEPAUSED") {
			//Remember how much time already passed in previous round ;)
			Slot.slotPrevTime = Time.timeSinceLevelLoad - Slot.slotPrevTime ;
			GameLoop.gameState = "GAMEPLAY";
		}
	}
}
