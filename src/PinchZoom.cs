/*
 * Moves this object along world z by how much two touches spread apart or closed in since the last
 * frame, scaled by frame time, and keeps z between -16.98 and -8.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour {

	void  Update (){
		if(Input.touchCount > 1){
		
			Touch touchOne = Input.GetTouch(0);
			Touch touchTwo = Input.GetTouch(1);
			
			Vector2 currentSeparation = touchOne.position - touchTwo.position;
			// Rebuilds last frame's touch positions by subtracting each touch's delta.
			Vector2 previousSeparation = (touchOne.position - touchOne.deltaPosition) - (touchTwo.position - touchTwo.deltaPosition) ;
			
			float dif = (currentSeparation.magnitude - previousSeparation.magnitude) ;
		
			transform.position += Vector3.forward * Time.deltaTime * dif * 2;
			
			if (transform.position.z < -16.98f)
				transform.position = new Vector3 (transform.position.x, transform.position.y, -16.98f);

			if (transform.position.z > -8.0f)
				transform.position = new Vector3 (transform.position.x, transform.position.y, -8.0f);
		}
	}
}
