using UnityEngine;

public class PulseCube : MonoBehaviour {

	//This will grow shrink the cube slightly so it is noticable for player.
	private int pulse = -1;
	/// <summary>
	/// Scale moves between 0.92 and 1 at one unit per second, only during gameplay.
	/// </summary>
	void Update () {
		if (GameLoop.gameState == "GAMEPLAY") {
			if (transform.localScale.x <= 0.92) {
				pulse = 1;
			}
			if (transform.localScale.x >= 1) { 
				pulse = -1;
			}
			float step = Time.deltaTime * pulse;
			// All axes copy x so the cube stays uniform even if it started non-uniform.
			transform.localScale = new Vector3 (transform.localScale.x + step, 
			                                    transform.localScale.x + step,
			                                    transform.localScale.x + step);
		}
	}
}
