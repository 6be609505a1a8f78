/*
 * At start, enables immersive mode, cancels any notifications whose ids were saved under three
 * keys, then schedules three new ones and saves their ids under the same keys.
 */
using UnityEngine;

public class PushNotificationHandler : MonoBehaviour
{
	
	void Start ()
	{
		Prime31.EtceteraAndroid.enableImmersiveMode(true);

		// Cancelling before rescheduling means each run of Start replaces the earlier three
		// notifications rather than adding to them.
		if(PlayerPrefs.HasKey("Notification1"))
		{
			int id_1 = PlayerPrefs.GetInt("Notification1");

			Prime31.EtceteraAndroid.cancelNotification(id_1);

			PlayerPrefs.DeleteKey("Notification1");
		}
		if(PlayerPrefs.HasKey("Notification2"))
		{
			int id_2 = PlayerPrefs.GetInt("Notification2");
			
			Prime31.EtceteraAndroid.cancelNotification(id_2);
			
			PlayerPrefs.DeleteKey("Notification2");
		}
		if(PlayerPrefs.HasKey("Notification3"))
		{
			int id_3 = PlayerPrefs.GetInt("Notification3");
			
			Prime31.EtceteraAndroid.cancelNotification(id_3);
			
			PlayerPrefs.DeleteKey("Notification3");
		}

		// The delays are 86400 and then 7 and 14 times that value (86400 = 24×60×60); each
		// returned id is saved so that the next Start can cancel it.
		int newId_1 = Prime31.EtceteraAndroid.scheduleNotification(86400, "Fairy Mahjong",
		                                              "Someone beat your high-score","Someone beat your high-score","", -1);

		
		PlayerPrefs.SetInt("Notification1", newId_1);

		int newId_2 = Prime31.EtceteraAndroid.scheduleNotification(604800, "Fairy Mahjong",
		                                              "Someone beat your high-score","Someone beat your high-score","", -1);

		
		PlayerPrefs.SetInt("Notification2", newId_2);

		int newId_3 = Prime31.EtceteraAndroid.scheduleNotification(1209600, "Fairy Mahjong",
		                                              "Someone beat your high-score","Someone beat your high-score","", -1);

		
		PlayerPrefs.SetInt("Notification3", newId_3);
	}
}
