// Stand-in for the Unity engine's PlayerPrefs: the phone's saved settings, kept in the file
// PlayerPrefs.txt in the working directory, so that a second launch sees the first one's values.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> saved;

		static Dictionary<string, string> Values
		{
			get
			{
				if (saved == null)
				{
					saved = new Dictionary<string, string>();
					if (File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							string[] parts = line.Split('=');
							saved[Uri.UnescapeDataString(parts[0])] = Uri.UnescapeDataString(parts[1]);
						}
					}
				}
				return saved;
			}
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.ContainsKey(key) && int.TryParse(Values[key], out value) ? value : 0;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static string GetString(string key)
		{
			return Values.ContainsKey(key) ? Values[key] : "";
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		/// <summary>
		/// Only this call writes the file, so changes not saved are lost, unlike Unity, which also
		/// saves on quit.
		/// </summary>
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values)
				lines.Add(Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value));
			File.WriteAllLines(file, lines);
		}
	}
}
