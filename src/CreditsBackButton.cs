/*
 * Clicking this object closes the credits view: it shows the four main menu labels again, moves
 * the credits background to depth 30 and sets the menu state back to idle.
 */
using UnityEngine;

public class CreditsBackButton : MonoBehaviour {
    private TextMesh mmNGText;
    private TextMesh mmRGText;
    private TextMesh mmOText;
    private TextMesh mmCText;

    private Transform cBg;


	// Use this for initialization
	void Start () {
        // Found by name once at startup; an object missing or inactive then leaves a null that
        // makes OnMouseDown throw.
        mmNGText = GameObject.Find("NewGameButtonText").GetComponent<TextMesh>();
        mmRGText = GameObject.Find("ResumeGameButtonText").GetComponent<TextMesh>();
        mmOText = GameObject.Find("OptionsButtonText").GetComponent<TextMesh>();
        mmCText = GameObject.Find("CreditsButtonText").GetComponent<TextMesh>();
        cBg = GameObject.Find("CreditsBackground").transform;
	}

    void OnMouseDown()
    {
        mmNGText.GetComponent<Renderer>().enabled = true;
        mmRGText.GetComponent<Renderer>().enabled = true;
        mmOText.GetComponent<Renderer>().enabled = true;
        mmCText.GetComponent<Renderer>().enabled = true;
        // Only z changes, so x and y stay put.
        cBg.transform.position = new Vector3(cBg.transform.position.x, cBg.transform.position.y, 30);

        MenuLoop.mainMenuState = "IDLE";
    }
}
