/*
 * On mouse release, a ray hitting layer 9 steps a four-state index forward and one hitting layer
 * 10 steps it back; every frame the object found by name eases toward that index's Z angle, with
 * the angles 90 degrees apart.
 */
using UnityEngine;

public class ClickArrow : MonoBehaviour {

	int curRot = 0;

	Quaternion cubeTarget = Quaternion.Euler (70f,180f,45f);
	GameObject mainObject;
	float smooth = 3.0f;

	void Awake(){

		mainObject = GameObject.Find ("MainObject");


	}


	void Update(){


		if(Input.GetMouseButtonUp(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit, 100f, 1<<9))
			{
				switch(curRot){
				case 0:
					curRot = 1;
					break;
				case 1:
					curRot= 2;
					break;
				case 2:
					curRot = 3;
					break;
				case 3:
					curRot = 0;
					break;
				}
			}
			
			
			// Both rays can hit in one click, and then the two steps cancel out, for example 0 ->
			// 1 -> 0.
			if(Physics.Raycast(ray, out hit, 100f, 1<<10))
			{
				switch(curRot){
				case 0:
					curRot = 3;
					break;
				case 3:
					curRot= 2;
					break;
				case 2:
					curRot = 1;
					break;
				case 1:
					curRot = 0;
					break;
				}
			}
			


		}


		switch(curRot){
		case 0:
			cubeTarget = Quaternion.Euler (70f,180f,45f);
			break;
		case 1:
			cubeTarget = Quaternion.Euler (70f,180f,135f);
			break;
		case 2:
			cubeTarget = Quaternion.Euler (70f,180f,225f);
			break;
		case 3:
			cubeTarget = Quaternion.Euler (70f,180f,315f);
			break;		
		}


		// Moving a deltaTime-scaled fraction of the way each frame eases out: at 60 fps the
		// fraction is 3/60, so about 5% of the remaining angle closes per frame.
		mainObject.transform.rotation = Quaternion.Lerp(mainObject.transform.rotation, cubeTarget, Time.deltaTime * smooth);


	}

}
