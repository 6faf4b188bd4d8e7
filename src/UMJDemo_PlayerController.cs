/*
 * Only holds the shot force that other scripts set and tests read.
 */
using UnityEngine;
public class UMJDemo_PlayerController : MonoBehaviour {

	public float AtısForce; // shot force
}
