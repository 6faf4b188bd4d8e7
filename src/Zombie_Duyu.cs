using System.Collections; using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Sits on a zombie body part and links it to its body through Temel_Vucud.
/// </summary>
public class Zombie_Duyu : MonoBehaviour {

	
	public Transform Temel_Vucud;// Parent gameobject
	public int Kısım; //objpart
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
