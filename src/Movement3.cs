using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class Movement3 : MonoBehaviour
{
    public Vector3 center;

    public float radiusA;

    public float radiusB;

    public float speed;

    public float angle;

    public Movement3()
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
        // Angle grows by speed radians per second; scaling by deltaTime keeps the rate independent
        // of frame rate.
        angle += speed * Time.deltaTime;
        // With radiusA 5 and angle 0.5, x is about 5 × 0.546 = 2.73.
        float x = radiusA * Mathf.Tan(angle);
        float y = radiusB * Mathf.Sin(angle);
        // The offset is relative to center, and its z is fixed at 1, so the object stays one unit
        // in front of center.
        transform.position = center + new Vector3(x, y, 1f);
    }

    public virtual void wait()
    {
        WaitForSeconds waitForSeconds = new WaitForSeconds(10f);
        Debug.Log(RuntimeServices.op_Addition("wait", waitForSeconds));
        transform.Rotate(1f, 0f, 0f);
    }
}
