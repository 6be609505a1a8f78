/*
 * Each frame slerps mainObject a fraction deltaTime times smooth toward one fixed orientation.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {
	public GameObject mainObject;
	public float smooth = 2.0f;
	void Update () {
		Quaternion target = Quaternion.Euler (-10,135,10);
		mainObject.transform.rotation = Quaternion.Slerp (mainObject.transform.rotation, target, Time.deltaTime * smooth);
	}
}
