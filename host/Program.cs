using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. It builds the scene asked for (SelectLanguage when none is
/// named), runs frames, and takes a player's actions from standard input, one a line.
/// </summary>
public static class Host
{
	public static void Main(string[] args)
	{
		Run(args.Length > 0 ? args[0] : "SelectLanguage", Console.In);
	}

	public static void Run(string scene, TextReader input)
	{
		EngineLoop.Launch();
		EngineLoop.buildScene = Scenes.Build;
		Application.LoadLevel(scene);
		Scenes.Persistent();
		EngineLoop.Frame();
		string line;
		while (!EngineLoop.quitRequested && (line = input.ReadLine()) != null)
		{
			try
			{
				Act(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				Console.WriteLine("Cannot do \"" + line + "\": " + e.Message);
			}
		}
		PlayerPrefs.Save();
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Act(string[] a)
	{
		if (a.Length == 0)
			return;
		Vector2 none = new Vector2(0, 0);
		switch (a[0])
		{
		case "click":
			Click(a[1], a.Length > 2 ? int.Parse(a[2]) : 1);
			break;
		case "touch":
			Vector2 point = new Vector2(Number(a[1]), Number(a[2]));
			Frame(new Touch(point, none, TouchPhase.Began));
			Frame(new Touch(point, none, TouchPhase.Ended));
			break;
		case "mouse":
			Input.SetMouseUp(new Vector2(Number(a[1]), Number(a[2])));
			Frame();
			break;
		case "swipe":
			// The finger starts far from every object, so no button takes the touch.
			Vector2 start = new Vector2(-10000, -10000);
			Vector2 move = new Vector2(Number(a[1]), Number(a[2]));
			Frame(new Touch(start, none, TouchPhase.Began));
			Frame(new Touch(start + move, move, TouchPhase.Moved));
			Frame(new Touch(start + move, none, TouchPhase.Ended));
			break;
		case "pinch":
			// Two fingers 2000 pixels apart in the frame before, 2000 + D now.
			float d = Number(a[1]);
			Frame(new Touch(new Vector2(-10000, -10000), none, TouchPhase.Moved),
				new Touch(new Vector2(-8000 + d, -10000), new Vector2(d, 0), TouchPhase.Moved));
			break;
		case "key":
			Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), a[1]));
			Frame();
			break;
		case "wait":
			for (int i = 0; i < Math.Round(Number(a[1]) * 60) && !EngineLoop.quitRequested; i++)
				Frame();
			break;
		case "show":
			Show();
			break;
		case "prefs":
			Console.WriteLine(PlayerPrefs.HasKey(a[1]) ? a[1] + " = " + PlayerPrefs.GetString(a[1]) : a[1] + " is not saved");
			break;
		default:
			Console.WriteLine("Unknown action: " + a[0]);
			break;
		}
	}

	static void Frame(params Touch[] touches)
	{
		Input.SetTouches(touches);
		EngineLoop.Frame();
		Input.Clear();
	}

	static GameObject[] Live()
	{
		return (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
	}

	/// <summary>
	/// OnMouseDown, then OnMouseUp while the object still lives, on the n-th live object of that
	/// name; then one frame.
	/// </summary>
	static void Click(string name, int n)
	{
		GameObject[] named = Array.FindAll(Live(), go => go.name == name);
		if (n < 1 || n > named.Length)
		{
			Console.WriteLine("No object " + name + " " + n);
			return;
		}
		GameObject target = named[n - 1];
		target.SendMessage("OnMouseDown");
		if (target)
			target.SendMessage("OnMouseUp");
		Frame();
	}

	static void Show()
	{
		foreach (GameObject go in Live())
		{
			string line = go.name + " " + go.transform.position;
			Renderer renderer = go.GetComponent<Renderer>();
			TextMesh text = go.GetComponent<TextMesh>();
			GUIText guiText = go.GetComponent<GUIText>();
			AudioSource audio = go.GetComponent<AudioSource>();
			if (renderer != null && !renderer.enabled)
				line += " hidden";
			else if (text != null)
				line += " \"" + text.text.Replace("\n", "\\n") + "\"";
			if (guiText != null)
				line += " \"" + guiText.text + "\"";
			if (audio != null && audio.isPlaying)
				line += " playing";
			Console.WriteLine(line);
		}
	}
}
