/*
 * Sends OnMouseDown to the object whose collider each new touch's ray hits within 100 units, so
 * click handlers also respond to taps.
 */
using UnityEngine;
public class TouchInput : MonoBehaviour {
	
	
	void Update ()
	{
		RaycastHit hit;
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay (touch.position);
				if (Physics.Raycast (ray, out hit, 100))
				{
					hit.transform.gameObject.SendMessage("OnMouseDown");
				}
			}
			
			
		}
	}
}
