/*
 * Switches to the scene whose name an earlier screen stored under Scene.
 */
using UnityEngine;

public class Load : MonoBehaviour
{
	void Update()
	{
		Application.LoadLevel(PlayerPrefs.GetString( "Scene" ));
	}
}
