/*
 * Reads commands from standard input and drives the scene runner with them. It registers the level
 * builders, starts _menu, then dispatches each line to tap, key, wait, load or show until input
 * ends or the game quits. Key and load each play exactly one frame afterwards so their effect is
 * applied. Wait plays whole frames, seconds × 60 rounded, so "wait 0.005" plays none. Show prints
 * a one-line summary of the scene, or one named object's tree.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. It loads _menu and plays the commands typed on standard input,
/// one a line, until the input ends or the game quits. The stand-in engine prints what the game does.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Register has to fill Player.levels before Play asks for _menu; otherwise no builder is
		// found for it.
		Scenes.Register();
		Player.Play("_menu");
		string line;
		while (!Player.hasQuit && (line = Console.ReadLine()) != null)
		{
			// A count of 2 keeps everything after the first word as one argument, so "load some
			// level" gives the argument "some level". A blank or all-space line gives no words and
			// is skipped.
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string argument = words.Length > 1 ? words[1] : null;
			if (words.Length == 0)
				continue;
			else if (words[0] == "tap" && argument != null)
			{
				if (!Scenes.Tap(argument)) Console.WriteLine("no object " + argument);
			}
			else if (words[0] == "key" && Enum.TryParse(argument, out KeyCode key))
			{
				// Only reached when the argument parses as a KeyCode name or number. "key" with
				// nothing after it fails TryParse and falls through to "unknown command". The key
				// is queued, then one frame reads it.
				Player.Press(key);
				Player.Frame();
			}
			else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Player.Run(seconds);
			else if (words[0] == "load" && argument != null)
			{
				Application.LoadLevel(argument);
				Player.Frame();
			}
			else if (words[0] == "show" && argument == null)
				Console.WriteLine("level " + Application.loadedLevelName + " time " + Number(Time.time) + " timeScale " + Number(Time.timeScale)
					+ " volume " + Number(AudioListener.volume) + " pause " + AudioListener.pause
					+ " objects " + string.Join(", ", Player.objects.Where(o => o.active).Select(o => o.name)));
			else if (words[0] == "show")
			{
				// Find goes by name, so with duplicate names only the one Find returns is shown.
				GameObject shown = GameObject.Find(argument);
				if (shown == null) Console.WriteLine("no object " + argument);
				else Show(shown, "");
			}
			else
				Console.WriteLine("unknown command: " + line);
		}
	}

	static void Show(GameObject shown, string indent)
	{
		// The renderer's material is read for every object printed, children included, so each
		// must have a renderer.
		Material material = shown.renderer.material;
		TextMesh textMesh = shown.GetComponent<TextMesh>();
		Console.WriteLine(indent + shown.name + " active " + shown.active + " visible " + shown.renderer.enabled
			+ " position " + Numbers(shown.transform.position.x, shown.transform.position.y, shown.transform.position.z)
			+ " scale " + Numbers(shown.transform.localScale.x, shown.transform.localScale.y, shown.transform.localScale.z)
			+ " colour " + Numbers(material.color.r, material.color.g, material.color.b, material.color.a)
			+ " texture " + (material.mainTexture == null ? "none" : material.mainTexture.name)
			+ " offset " + Numbers(material.mainTextureOffset.x, material.mainTextureOffset.y)
			+ " tiling " + Numbers(material.mainTextureScale.x, material.mainTextureScale.y)
			+ (textMesh == null ? "" : " text \"" + textMesh.text + "\""));
		// Children print after their parent, two more spaces in, to any depth.
		foreach (Transform child in shown.transform)
			Show(child.gameObject, indent + "  ");
	}

	/// <summary>
	/// At most three decimals, with trailing zeros dropped: 0.5 gives "0.5", 1/3 gives "0.333" and
	/// 2 gives "2".
	/// </summary>
	static string Number(float value) { return value.ToString("0.###", CultureInfo.InvariantCulture); }

	static string Numbers(params float[] values) { return "(" + string.Join(", ", values.Select(Number)) + ")"; }
}
