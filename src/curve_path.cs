using UnityEngine;

/// <summary>
/// Moves along a quadratic Bezier curve from the start point through the control point to the end
/// point, firing at a fixed interval.
/// </summary>
public class curve_path : MonoBehaviour {
	public float StartPointX;
	public float StartPointY;
	public float StartPointZ;

	public float ControlPointX = 20;
	public float ControlPointY = 50;
	public float ControlPointZ = 20;
	public float EndPointX = -3;
	public float EndPointY = 4;
	public float EndPointZ;
	public float BezierTime;

	public Transform mySphere;
	public Transform jet_Lazer2;

	public float efireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject enemy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// At 0.2 per second the curve takes 5 seconds from t=0 to t=1; BezierTime then keeps
		// growing, so the object runs on past the end point.
		BezierTime += Time.deltaTime * 0.2f;
		// Quadratic Bezier: (1-t)^2*start + 2t(1-t)*control + t^2*end; at t=0.5 this gives 0.25,
		// 0.5 and 0.25 weights.
		float x = (1-BezierTime)*(1-BezierTime) * StartPointX + 2 * BezierTime * (1-BezierTime) * ControlPointX + BezierTime*BezierTime*EndPointX;
		float y = (1-BezierTime)*(1-BezierTime) * StartPointY + 2 * BezierTime * (1-BezierTime) * ControlPointY + BezierTime*BezierTime*EndPointY;
		float z = (1-BezierTime)*(1-BezierTime) * StartPointZ + 2 * BezierTime * (1-BezierTime) * ControlPointZ + BezierTime*BezierTime*EndPointZ;

		transform.position = new Vector3(x,y,z);

		if(Time.time >= nextEnemyShot)
		{
			// Shots spawn at z=1 whatever this object's depth is.
			Instantiate(jet_Lazer2, new Vector3(transform.position.x, transform.position.y,1), Quaternion.identity);
			// One shot per efireRate seconds; 0.5 gives two shots a second.
			nextEnemyShot = Time.time + efireRate;
		}
	}
}
