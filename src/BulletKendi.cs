using System.Collections; using System.Collections.Generic;
using UnityEngine;
public class BulletKendi : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 40 degrees a frame, so the spin speed follows the frame rate.
		this.transform.Rotate(new  Vector3(0,0,40));// during the transitionment, shirk
	
	
	}
}
