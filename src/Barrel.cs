using System.Collections; using System.Collections.Generic;
using UnityEngine;
public class Barrel : MonoBehaviour {

	
	//Obj
	public GameObject[] Zombies; // zombie array
	public bool Patlama; // barrel will be explosed
	public ParticleEmitter ParticleExplosion; // which paricle will be emitted
	public GameObject Goruntuobj; // object for barrel mesh
	public List<GameObject> OtherBarrels = new List<GameObject>();  // barrel list


	// Use this for initialization
	void Start () {
		// Random.Range with ints excludes the upper bound, so this yields 0 or 1. Half the barrels
		// are removed at start, and only the survivors are registered in GameRemote.Barrels.
		if(Random.Range(0,2)==0) // if barrel won't an object with 50%, destroy the barrel
			{Destroy(this.gameObject);}
		else // add the list
			{
				GameObject.FindGameObjectWithTag("Gameremote").GetComponent<GameRemote>().Barrels.Add(this.gameObject);
			}
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	public void UpdateZombies() // update zombie to getting all zombie
	{
		Zombies = GameObject.FindGameObjectsWithTag("Zombievucud"); // finding all zombie leg
	}
	public void Yoket () // Explode barrel
	{
		Patlama=true;
		audio.PlayOneShot(audio.clip); // audio of fire
		ParticleExplosion.emit=true; // emit explosion particle
		this.transform.GetComponent<MeshRenderer>().enabled = false; // hide barrel visual
		StartCoroutine(Yokol());
	
	}
	public IEnumerator Yokol () // Explode and emit particle
	{
		ParticleExplosion.emit=true; // emit explosion paticle
		// Zombies holds only what the last UpdateZombies call found. Zombies destroyed since then
		// compare equal to null and are skipped.
		for(int i=0;i<Zombies.Length;i++) // check zombies and find closer ones
			{
				if(Zombies[i]!=null)
				if(Vector3.Distance(this.transform.position,Zombies[i].transform.position)<20) // if zombie is distance than 20
				{
					// Integer division, with distance truncated and floored at 1. At 7.9 units
					// this is 1200/7 = 171 damage, under 1 unit it is 1200, and at 19.5 units it
					// is 63.
					Zombies[i].GetComponent<xZombi1Kontrol>().HealtPoint-=(1200/Mathf.Max(1,(int)Vector3.Distance(this.transform.position,Zombies[i].transform.position))); // hit zombie related to distance
				}
			}
		// Within 10 units the player dies. From 10 up to 18 the player is only hurt. Beyond that
		// the player is untouched.
		if(Vector3.Distance(this.transform.position,GameObject.FindGameObjectWithTag("Player").transform.position)<10) // player is death is player is closer than 10
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().live=false; // player death
				GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().audio.PlayOneShot(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().SesOlme); // play sound
				GameObject.FindGameObjectWithTag("Reklam").GetComponent<AdmobVNTIS_Interstitial>().Reklamac(); // show ad
			}else  // player injured
			if(Vector3.Distance(this.transform.position,GameObject.FindGameObjectWithTag("Player").transform.position)<18)
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().YaraZamanı=4; 
				GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().audio.PlayOneShot(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().SesDarbeAlma);
				GameObject.FindGameObjectWithTag("Player").GetComponent<UMJDemo_PlayerController>().AtısForce+=9;
			}
		// Particles emit for 2 seconds. The barrel is destroyed 7 seconds after the blast, which
		// leaves time for the sound and particles.
		yield return new WaitForSeconds(2);
		ParticleExplosion.emit=false;
		yield return new WaitForSeconds(5);
		Destroy(this.gameObject); // barrel destroy
		
	
	}
	public void Patla() // patlat
	{
		// Guards against several bullets exploding the same barrel. Yoket itself does not check
		// this flag.
		if(Patlama==false)
			{
				Patlama=true;
				Yoket();
			}
		
	
	}
	void OnTriggerEnter(Collider col) // when any object hit barrel
	{
		if(col.transform.tag=="Bullet")
			{Patla();}
	}
}
