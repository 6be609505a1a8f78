// Stand-in for the phone's notifications, review prompt and immersive mode (the EtceteraAndroid
// plugin): each prints a line where the phone would act; notifications get increasing ids.
using System;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		static int lastId;

		public static void enableImmersiveMode(bool enable)
		{
			Console.WriteLine("Immersive mode: " + enable);
		}

		public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData, int option)
		{
			lastId++;
			Console.WriteLine("Notification " + lastId + " scheduled in " + secondsFromNow + " s: " + title + ": " + subtitle);
			return lastId;
		}

		public static void cancelNotification(int id)
		{
			Console.WriteLine("Notification " + id + " cancelled");
		}

		public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, bool amazonStore)
		{
			Console.WriteLine("Review prompt: " + title + ": " + message);
		}
	}
}
