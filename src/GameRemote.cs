using System.Collections.Generic;
using UnityEngine;
public class GameRemote : MonoBehaviour {

	public List<GameObject> Barrels = new List<GameObject>(); // kept barrels
	public int TotalZombie; // zombies alive

	// Use this for initialization
	void Start () {
		// Counted once, on the first frame.
		TotalZombie=GameObject.FindGameObjectsWithTag("Zombievucud").Length;
	}

	// Update is called once per frame
	void Update () {
		// Dropped first so UpdateZombies runs only on barrels still alive.
		Barrels.RemoveAll(b => b==null); // exploded barrels
		foreach(GameObject b in Barrels)
			{b.GetComponent<Barrel>().UpdateZombies();}
	}
}
