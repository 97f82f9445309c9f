/*
 * Each frame, the angle advances by speed times frame time, and the object moves to center plus a
 * tangent/cosine offset on x and y.
 */
using System;
using UnityEngine;

[Serializable]
public class Movement2 : MonoBehaviour
{
	public Vector3 center;

	public float radiusA;

	public float radiusB;

	public float speed;

	public float angle;

	public float x;

	public float y;

	public Movement2()
	{
		center = new Vector3(0f, 1f, 0f);
		radiusA = 5;
		radiusB = 10;
		speed = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		angle += speed * Time.deltaTime;
		x = radiusA * Mathf.Tan(angle);
		y = radiusB * Mathf.Cos(angle);
		// The z offset is fixed at 1. With defaults at angle 0, x=0 and y=10, so the position is
		// (0,11,1).
		transform.position = center + new Vector3(x, y, 1f);
	}

	public virtual void Main()
	{
	}
}
