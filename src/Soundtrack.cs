/*
 * Keeps the object it is on alive across scene loads, instead of destroying it with the old scene.
 */
using UnityEngine;

public class Soundtrack : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	
}
