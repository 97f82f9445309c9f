// Stand-in for iTween and iTweenPath, the outside tweening package: MoveTo moves an object along a
// named path of the scene, from where it stands through the path's points, over the hash's "Time"
// seconds of scaled time, at an even speed along the line between the points.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	List<Vector3> points;
	float duration, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.points = new List<Vector3> { target.transform.position };
		tween.points.AddRange((Vector3[])args["path"]);
		tween.duration = args.ContainsKey("Time") ? System.Convert.ToSingle(args["Time"]) : 1;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float[] lengths = points.Zip(points.Skip(1), (a, b) => (b - a).magnitude).ToArray();
		float along = lengths.Sum() * System.Math.Min(1, elapsed / duration);
		for (int i = 0; i < lengths.Length; i++)
		{
			if (along <= lengths[i] || i == lengths.Length - 1)
			{
				float f = lengths[i] == 0 ? 1 : System.Math.Min(1, along / lengths[i]);
				transform.position = points[i] + (points[i + 1] - points[i]) * f;
				return;
			}
			along -= lengths[i];
		}
	}
}

// A named path in the scene: its points in world space.
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	public static Vector3[] GetPath(string requestedName)
	{
		return Engine.Live().Select(g => g.GetComponent<iTweenPath>()).First(p => p != null && p.pathName == requestedName).nodes;
	}
}
