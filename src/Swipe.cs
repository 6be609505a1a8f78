/*
 * During gameplay, turns a one-finger swipe into steps of the shared horizontal and vertical
 * rotation states. On release it compares the start position with the last moved position: a
 * horizontal step needs more than 30 pixels, a vertical step more than 60, and one swipe can step
 * both axes.
 */
using UnityEngine;
 
public class Swipe : MonoBehaviour {
	
	/// <summary>
	/// Static, so every instance shares it; it is set as soon as any Moved phase arrives.
	/// </summary>
	private static bool isSwipe;
	
	private Vector2 startPos = new Vector2(0,0);
	private Vector2 endPos;
	private int minPix = 30;
	
	// Update is called once per frame
	private void Update () {
		// Only a single touch is tracked; frames with two or more touches are skipped entirely.
		if(Input.touchCount > 0&&Input.touchCount<2) {
			Touch t = Input.GetTouch(0);
			if(t.phase == TouchPhase.Began) {
				startPos = t.position;
			} else if(t.phase == TouchPhase.Moved){
				isSwipe = true;
				endPos = t.position;
			} else if(t.phase == TouchPhase.Ended){
				if(GameLoop.gameState=="GAMEPLAY")
				{
					if(isSwipe) 
					{
						// A right swipe steps horRot down through 0 -> 3 -> 2 -> 1 -> 0, and a
						// left swipe steps it up.
						if (endPos.x - startPos.x > minPix) {											
							switch (MainObjectArrow.horRot)

							{
							case 0:
								MainObjectArrow.horRot=3;
								break;
							case 3:
								MainObjectArrow.horRot=2;
								break;
							case 2:
								MainObjectArrow.horRot=1;
								break;
							case 1:
								MainObjectArrow.horRot=0;
								break;
								
							}
						}	
						if (endPos.x - startPos.x < -minPix) 
						{
							switch (MainObjectArrow.horRot)
							{
							case 0:
								MainObjectArrow.horRot=1;
								break;
							case 1:
								MainObjectArrow.horRot=2;
								break;
							case 2:
								MainObjectArrow.horRot=3;
								break;
							case 3:
								MainObjectArrow.horRot=0;
								break;
								
							}
							
							
						}
						
						
						
						// An up swipe toggles vertRot between 0 and 1 and a down swipe toggles it
						// between 0 and 2, while the other nonzero value returns to 0; for
						// example, vertRot 2 with an up swipe gives 0.
						if (endPos.y - startPos.y > minPix*2) 
						{
							switch (MainObjectArrow.vertRot)
							{
							case 0:
								MainObjectArrow.vertRot=1;
								break;
							case 1:
								MainObjectArrow.vertRot=0;
								break;
							case 2:
								MainObjectArrow.vertRot=0;
								break;
							}
							
							
						} 
						if (endPos.y - startPos.y < -minPix*2) 
						{
							switch (MainObjectArrow.vertRot)
							{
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
				
				// This reset runs on every single-touch release, even outside gameplay or when
				// there was no swipe.
				startPos = new Vector2(0,0);
				endPos = new Vector2(0,0);
				isSwipe = false;
			}
		}
	}
}
