/*
 * Asks the player for a review through the Prime31 Android plugin on start.
 */
using UnityEngine;

public class AskForReviewHandler : MonoBehaviour {

	void Start () {

		Prime31.EtceteraAndroid.askForReview (3, 24, 24, "Fairy Mahjong Review", "Do you like the game? Please write a review on Google Play.", false);

	}
}
