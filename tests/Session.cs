// Starts the example as a new program with the given prefs, runs typed commands and reads the
// scene. The game's static fields are put back to their first values, as a new process has them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Session
{
	static readonly Dictionary<FieldInfo, object> statics = typeof(Score).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	public static readonly TheoryData<int> Levels = new TheoryData<int> { 1, 2, 3, 4, 5 };

	readonly StringWriter output = new StringWriter();
	public readonly Host host;

	public Session(string prefs = "")
	{
		foreach (var s in statics) s.Key.SetValue(null, s.Value);
		Console.SetError(TextWriter.Null);
		string file = Path.GetTempFileName();
		File.WriteAllText(file, prefs.Replace(' ', '\n'));
		host = new Host(file, output);
	}

	// Runs the commands and returns what they printed.
	public string Run(params string[] commands)
	{
		int start = output.ToString().Length;
		foreach (string c in commands) host.Run(c);
		return output.ToString().Substring(start);
	}

	// Runs frames for that long and lists each object that entered the scene, with the time and place it was first seen.
	public List<Tuple<float, GameObject, Vector3>> Spawned(float seconds)
	{
		HashSet<GameObject> seen = new HashSet<GameObject>(Engine.Live());
		List<Tuple<float, GameObject, Vector3>> spawned = new List<Tuple<float, GameObject, Vector3>>();
		for (int i = 0; i < Math.Round(seconds / Engine.frameTime); i++)
		{
			host.Frames(1);
			foreach (GameObject g in Engine.Live().Where(seen.Add)) spawned.Add(Tuple.Create(Time.time, g, g.transform.position));
		}
		return spawned;
	}

	// A level with no waves, boss, life-ups or automatic fire, so that only what a test spawns acts.
	public static Session Quiet(int level, string prefs = "lives=4")
	{
		Session s = new Session(prefs);
		s.Run("load Level" + level);
		foreach (MonoBehaviour b in Obj("Player_Heli").GetComponents<MonoBehaviour>())
		{
			foreach (string m in b.GetType().GetMethods().Select(m => m.Name).Distinct()) b.CancelInvoke(m);
			FieldInfo timer = b.GetType().GetField("timer");
			if (timer != null) timer.SetValue(b, 1000f);
		}
		return s;
	}

	public static GameObject Spawn(string prefab, float x, float y) { return UnityEngine.Object.Instantiate(Scenes.prefabs[prefab], new Vector3(x, y, 1), Quaternion.identity); }

	public static GameObject Obj(string name) { return GameObject.Find(name); }
	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	public static string Text(string name) { return Get<GUIText>(name).text; }
	public static Vector3 Pos(string name) { return Obj(name).transform.position; }
	public static List<GameObject> All(string name) { return Engine.Live().Where(g => g.name == name).ToList(); }
}
