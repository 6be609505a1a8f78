/*
 * Each frame maps the static horRot and vertRot pair to one of twelve fixed target rotations and
 * eases this object toward it, while the arrow click handlers change those statics.
 */
using UnityEngine;

public class MainObjectArrow : MonoBehaviour {
	public static int horRot = 3;
	public static int vertRot;
	private int smooth = 3;
	public Quaternion cubeTarget;
	private GameObject mainObject;
	
	void Awake () {
		mainObject = GameObject.Find ("MainObject");
	}

	void Update () {
		// Out-of-range values match no case, so cubeTarget keeps its previous value.
		switch (vertRot) {
		case 0:
			switch (horRot) {
			case 0:
				cubeTarget = Quaternion.Euler (350,135,10);
				break;
			case 1:
				cubeTarget = Quaternion.Euler (350,225,350);
				break;
			case 2:
				cubeTarget = Quaternion.Euler (10,315,350);
				break;
			case 3:
				cubeTarget = Quaternion.Euler (10,45,10);
				break;
			}
			break;
		case 1:
			switch (horRot) {
			case 0:
				cubeTarget = Quaternion.Euler (350,135,100);
				break;
			case 1:
				cubeTarget = Quaternion.Euler (350,225,80);
				break;
			case 2:
				cubeTarget = Quaternion.Euler (10,315,80);
				break;
			case 3:
				cubeTarget = Quaternion.Euler (10,45,100);
				break;
			}
			break;
		case 2:
			switch (horRot) {
			case 0:
				cubeTarget = Quaternion.Euler (350,135,280);
				break;
			case 1:
				cubeTarget = Quaternion.Euler (350,225,260);
				break;
			case 2:
				cubeTarget = Quaternion.Euler (10,315,260);
				break;
			case 3:
				cubeTarget = Quaternion.Euler (10,45,280);
				break;
			}
			break;
		}
		// Interpolates from MainObject's rotation rather than this object's own; at 60 fps t is
		// about 0.05, so each frame covers roughly 5% of the gap.
		transform.rotation = Quaternion.Lerp(mainObject.transform.rotation, cubeTarget, Time.deltaTime * smooth);
	}
}
