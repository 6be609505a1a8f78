using UnityEngine;

public class Watch : MonoBehaviour {
	//This class will bring down slot game object next instantly by setting
	//the slotprevtime and by this setting nextslot time to now ;)
	void OnMouseDown() {
		// Sets the timer into the past so the next Slot.Update drops a cube at once.
		if (GameLoop.gameState == "GAMEPLAY") {
			Slot.slotPrevTime = Time.timeSinceLevelLoad - GameLoop.diffDeltaTime * (1.4f - GameLoop.curLevel/200);
		}
	}

}
