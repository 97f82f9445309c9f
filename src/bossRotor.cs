/*
 * Spins this object around its Y axis every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class bossRotor : MonoBehaviour {
	public GameObject rotor;
	
	public void Start () {
	
	}
	public void Update () {
  		// Turns 40 degrees per frame, not scaled by deltaTime, so the spin speed follows the frame
  		// rate.
  		transform.Rotate(0, -40, 0);
	}
	
	public void Main () {}
}
