/*
 * Destroys all loaded active GameObjects except those named Soundtrack, Main Camera or AdsManager,
 * which survive the call.
 */
using UnityEngine;

public class DeleteAllGameObjects : MonoBehaviour {

	public static void Del () {
	
		GameObject[] objects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		foreach (GameObject go in objects) {
			if (go.name != "Soundtrack" && go.name != "Main Camera" && go.name != "AdsManager")
				Destroy(go);
		}
	}
}
