// The engine player's part: starts the game in "StartScene 1", turns typed commands into frames,
// touches, keys and mouse clicks, and prints what the screen holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Path that PlayerPrefs are read from when the Host is built and written back to only by End,
	/// so a run that never calls End keeps no changed prefs.
	/// </summary>
	readonly string prefsFile;
	readonly TextWriter output;

	public Host(string prefsFile, TextWriter output)
	{
		this.prefsFile = prefsFile;
		this.output = output;
		// Reset comes first, and Load comes last: it asks Engine.scenes for the builder and prints
		// through Engine.output, so both must be set by then, and prefs are loaded before the
		// first scene so its scripts can read saved values.
		Engine.Reset();
		Engine.output = output;
		Engine.scenes = Scenes.Find;
		PlayerPrefs.Load(prefsFile);
		Engine.Load("StartScene 1");
	}

	public void End() { PlayerPrefs.Save(prefsFile); }

	public void Frames(int count)
	{
		// Stops early once a script has quit, so the rest of a long wait never runs after
		// Application.Quit.
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
	}

	// Runs one command line; false once the game has quit.
	public bool Run(string line)
	{
		// The first word is the command and the trimmed remainder its argument: "tap play" gives
		// command "tap" and rest "play"; blank lines and lines starting with # do nothing.
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#")) return true;
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		// Only bad-argument errors from parsing and lookups become a "cannot" line; any other
		// exception escapes to the caller.
		try { Command(command, rest); }
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is KeyNotFoundException)
		{
			output.WriteLine("cannot " + line + ": " + e.Message);
		}
		// "quit" does nothing inside Command but ends the run here, as does a script calling
		// Application.Quit.
		return command != "quit" && !Engine.quit;
	}

	void Command(string command, string rest)
	{
		switch (command)
		{
			case "quit": break;
			// LoadLevel only queues the name; the frame run here performs the load at its end.
			case "load": Application.LoadLevel(rest); Frames(1); break;
			// The touch list is empty between commands, so the Began touch is element 0 and is
			// replaced in place by Ended on the second frame; a tap spans two frames.
			case "tap":
				Vector2 at = Point(rest);
				Input.touchList.Add(new Touch { phase = TouchPhase.Began, position = at });
				Frames(1);
				Input.touchList[0] = new Touch { phase = TouchPhase.Ended, position = at };
				Frames(1);
				Input.touchList.Clear();
				break;
			case "drag":
				float[] d = Numbers(rest);
				// One Moved touch at the screen centre, (683, 384) for the 1366 by 768 screen,
				// carrying the two numbers as its delta for one frame; fewer than two numbers
				// raise IndexOutOfRangeException, which Run reports.
				Input.touchList.Add(new Touch { phase = TouchPhase.Moved, position = new Vector2(Screen.width / 2, Screen.height / 2), deltaPosition = new Vector2(d[0], d[1]) });
				Frames(1);
				Input.touchList.Clear();
				break;
			case "click":
				// The mouse counts as down for exactly one frame, during which GUI.Button tests it
				// against each button's rectangle.
				Input.mousePosition = Point(rest);
				Input.mouseDown = true;
				Frames(1);
				Input.mouseDown = false;
				break;
			case "hold":
				// No frame is run, and the value stays until another hold changes it: "hold
				// Horizontal 1" keeps that axis at 1 for all later frames.
				string[] axis = rest.Split(' ');
				Input.axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
				break;
			case "key":
				Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), rest));
				Frames(1);
				Input.keys.Clear();
				break;
			// Seconds become frames at 30 per second, ignoring Time.timeScale: "wait 2" runs
			// round(2 / (1/30)) = 60 frames.
			case "wait": Frames((int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.frameTime)); break;
			case "spawn":
				// The prefab name may contain spaces, so only the last two words are x and y:
				// "spawn Jet3 1.5 2" places "Jet3" at (1.5, 2, 1); an unknown name raises
				// KeyNotFoundException.
				int last = rest.LastIndexOf(' '), before = rest.LastIndexOf(' ', last - 1);
				float[] xy = Numbers(rest.Substring(before + 1));
				UnityEngine.Object.Instantiate(Scenes.prefabs[rest.Substring(0, before)], new Vector3(xy[0], xy[1], 1), Quaternion.identity);
				break;
			case "show": Show(); break;
			case "prefs":
				foreach (var p in PlayerPrefs.values) output.WriteLine(p.Key + "=" + p.Value);
				break;
			default: throw new ArgumentException("no such command");
		}
	}

	static float[] Numbers(string text)
	{
		// Splits on single spaces, so two spaces in a row give an empty word and a
		// FormatException.
		return text.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
	}

	// Two numbers are a screen point; a name is the centre of that GUITexture or GUI button.
	static Vector2 Point(string target)
	{
		float x, y;
		string[] parts = target.Split(' ');
		if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			return new Vector2(x, y);
		// Among GUITextures of that name an active one wins; OrderBy is stable, so otherwise scene
		// order decides.
		GameObject g = Engine.scene.Where(o => o.name == target && o.GetComponent<GUITexture>() != null).OrderBy(o => o.active ? 0 : 1).FirstOrDefault();
		if (g != null)
		{
			Rect r = g.GetComponent<GUITexture>().screenRect;
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		// GUI rectangles measure y from the top while touches and the mouse measure it from the
		// bottom, so y is flipped: a button at (100, 50, 200, 40) gives (200, 768 - 50 - 20) =
		// (200, 698).
		GuiItem b = Engine.gui.FirstOrDefault(i => i.kind == "button" && i.text == target);
		if (b == null) throw new ArgumentException("nothing named " + target + " on the screen");
		return new Vector2(b.rect.x + b.rect.width / 2, Screen.height - b.rect.y - b.rect.height / 2);
	}

	static string F(float v)
	{
		// Values that round to zero print as 0.00, so a tiny negative such as -0.001 never shows
		// as -0.00.
		return (Math.Round(v, 2) == 0 ? 0 : v).ToString("0.00", CultureInfo.InvariantCulture);
	}

	void Show()
	{
		foreach (GameObject g in Engine.Live())
		{
			Vector3 p = g.transform.position;
			Quaternion q = g.transform.rotation;
			string line = g.name + " [" + g.tag + "] (" + F(p.x) + ", " + F(p.y) + ")";
			// A w of about plus or minus 1 means next to no rotation, so rotation is printed only
			// for a visible turn.
			if (Math.Abs(q.w) < 0.99999f) line += " rot (" + F(q.x) + ", " + F(q.y) + ", " + F(q.z) + ", " + F(q.w) + ")";
			GUIText text = g.GetComponent<GUIText>();
			if (text != null) line += " text \"" + text.text + "\"";
			GUITexture texture = g.GetComponent<GUITexture>();
			if (texture != null) line += " texture " + (texture.texture == null ? "none" : texture.texture.name);
			Renderer renderer = g.GetComponent<Renderer>();
			if (renderer != null) line += " offset (" + F(renderer.material.mainTextureOffset.x) + ", " + F(renderer.material.mainTextureOffset.y) + ")";
			AudioSource audio = g.GetComponent<AudioSource>();
			if (audio != null) line += " audio " + (audio.isPlaying ? "on" : "off") + (audio.lastShot == null ? "" : " shot " + audio.lastShot.name);
			Animation animation = g.GetComponent<Animation>();
			if (animation != null && animation.lastClip != null) line += " anim " + animation.lastClip;
			output.WriteLine(line);
		}
		// Engine.gui is refilled by each frame's OnGUI, so these are the items drawn in the last
		// frame run.
		foreach (GuiItem i in Engine.gui) output.WriteLine("gui " + i.kind + " \"" + i.text + "\"");
		output.WriteLine("time " + F(Time.time) + " scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
	}
}
