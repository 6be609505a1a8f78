using UnityEngine;

/// <summary>
/// vertRot toggles between 0 and 1; 2 also goes back to 0.
/// </summary>
public class UpArrow : MonoBehaviour {
	void OnMouseDown() {
		//Only performs action during gameplay
		if (GameLoop.gameState == "GAMEPLAY") { 
			//Just toggles the value of vertRot in this case as we are rotate up
			switch (MainObjectArrow.vertRot) {
			case 0:
				MainObjectArrow.vertRot = 1;
				break;
			case 1:
				MainObjectArrow.vertRot = 0;
				break;
			case 2:
				MainObjectArrow.vertRot = 0;
				break;
			}
		}
	}
}
