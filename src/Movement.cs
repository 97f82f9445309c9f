using UnityEngine;

/// <summary>
/// Moves along an ellipse around center, one full loop every 2*pi/speed seconds.
/// </summary>
public class Movement : MonoBehaviour {
	public Vector3 center = new Vector3 (0, 1, 0);
	public float radiusA = 5;
	
	public float radiusB = 10;
	public float speed = 1;
	public float angle;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		angle += speed * Time.deltaTime;
		
		var x = radiusA * Mathf.Cos (angle);
		var y = radiusB * Mathf.Sin (angle);
		
		// y is computed but not used; height is fixed at center.y + 2, so only x swings by
		// radiusA.
		transform.position = center + new Vector3(x, 2, 1.1f);
	}
}
