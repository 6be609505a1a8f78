/*
 * Every half second, writes the mean frame rate into a GUIText, and disables itself if that
 * component is missing.
 */
using UnityEngine;
public class FPSCounter : MonoBehaviour {

	private float updateInterval = 0.5f ;
	private float accum = 0f ; 
	private int frames = 0 ;
	private float timeleft;
	private GUIText gText;

	void Start () {
		gText = GetComponent<GUIText>();
		if( !gText )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		} 
		timeleft = updateInterval;
	}

	void Update ()
	{
		timeleft -= Time.deltaTime;
		// Adds this frame's rate as timeScale/deltaTime; at 0.02 s and scale 1 that adds 50, and
		// the mean of these over the interval is shown.
		accum += Time.timeScale/Time.deltaTime ;
		++frames ;

		if( timeleft <= 0.0 )
		{
			gText.text = "" + (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}

}
