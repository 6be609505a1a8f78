using UnityEngine;

public class LeftArrow : MonoBehaviour {
	void OnMouseDown() {
		//Only performs action during gameplay
		if (GameLoop.gameState == "GAMEPLAY") { 
			//Just increases the value of horRot 1 in this case as we are rotate left
			switch (MainObjectArrow.horRot) {
			case 0:
				MainObjectArrow.horRot = 1;
				break;
			case 1:
				MainObjectArrow.horRot = 2;
				break;
			case 2:
				MainObjectArrow.horRot = 3;
				break;
			case 3:
				MainObjectArrow.horRot = 0;
				break;
			}
		}
	}
}
