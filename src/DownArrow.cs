/*
 * During gameplay, a click toggles the shared vertical state between 0 and 2 and sends 1 to 0.
 */
using UnityEngine;

public class DownArrow : MonoBehaviour {

	void OnMouseDown(){
		
		if(GameLoop.gameState=="GAMEPLAY"){
			
			switch (MainObjectArrow.vertRot){
				
			case 0:
				MainObjectArrow.vertRot=2;
				break;
			case 2:
				MainObjectArrow.vertRot=0;
				break;
			case 1:
				MainObjectArrow.vertRot=0;
				break;
			}
			
		}

	}
}
