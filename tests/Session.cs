using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host as a player would: a launch at a scene, then typed actions.
/// </summary>
static class Session
{
	public static string Play(string scene, params string[] actions)
	{
		return Play(scene, (IEnumerable<string>)actions);
	}

	/// <summary>
	/// The actions are typed one at a time, so a later one can depend on what the game did.
	/// </summary>
	public static string Play(string scene, IEnumerable<string> actions)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Host.Run(scene, new Typed(actions));
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	class Typed : TextReader
	{
		IEnumerator<string> next;

		public Typed(IEnumerable<string> lines)
		{
			next = lines.GetEnumerator();
		}

		public override string ReadLine()
		{
			return next.MoveNext() ? next.Current : null;
		}
	}

	public static string Fresh(string prefs, string scene, params string[] actions)
	{
		return Fresh(prefs, scene, (IEnumerable<string>)actions);
	}

	/// <summary>
	/// A launch on a phone where the game has saved nothing but the given preferences.
	/// </summary>
	public static string Fresh(string prefs, string scene, IEnumerable<string> actions)
	{
		PlayerPrefs.DeleteAll();
		foreach (string pair in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] kv = pair.Split('=');
			int number;
			if (int.TryParse(kv[1], out number))
				PlayerPrefs.SetInt(kv[0], number);
			else
				PlayerPrefs.SetString(kv[0], kv[1]);
		}
		return Play(scene, actions);
	}

	/// <summary>
	/// What each show printed for the named object, in order.
	/// </summary>
	public static string[] Lines(string output, string name)
	{
		return output.Split('\n').Where(l => l.StartsWith(name + " (")).ToArray();
	}

	public static Transform Find(string name)
	{
		return GameObject.Find(name).transform;
	}

	public static bool Facing(Transform t, Quaternion target)
	{
		return Math.Abs(Quaternion.Dot(t.rotation, target)) > 0.9999f;
	}
}
