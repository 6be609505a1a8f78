// Stand-in for the Unity engine's WWW download. It makes a real HTTP GET, but to this machine:
// the setting WWW_SERVER (default http://localhost:8089) takes the place of the scheme, host and
// port named in the URL; the path and query stay. The download is done when the constructor returns.
using System;
using System.Net.Http;

namespace UnityEngine
{
	public class WWW
	{
		public bool isDone;
		public string error;
		public string text = "";

		public WWW(string url)
		{
			string server = Environment.GetEnvironmentVariable("WWW_SERVER");
			if (string.IsNullOrEmpty(server))
				server = "http://localhost:8089";
			try
			{
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromSeconds(10);
					HttpResponseMessage response = client.GetAsync(server.TrimEnd('/') + new Uri(url).PathAndQuery).Result;
					text = response.Content.ReadAsStringAsync().Result;
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
			isDone = true;
		}
	}
}
