using UnityEngine;

public class Mermi : MonoBehaviour {

	
	public bool IsSniperBullet;
	
	//obj
	public GameObject Sparkle;
	
	//variable
	public float Süre;
	public Vector3 Deger;
	
	// Use this for initialization
	void Start () {
	
		// The first child's mesh is hidden from the start.
		this.transform.GetChild(0).GetComponent<MeshRenderer>().enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		Süre+=Time.deltaTime;
		if(Süre>8) // Bullet will be destroyed in 8 seconds
			{
				Destroy(this.gameObject);
			}
		
		if(IsSniperBullet) // Disable sparkles for Sniper Bullets (optimization)
			{
				// Assumes the bullet has at least four children.
				this.transform.GetChild(3).gameObject.SetActive(false);
				this.transform.GetChild(2).gameObject.SetActive(false);
			}
	
	}
	void OnDestroy()
	{
		// Any bullet's destruction restores normal time speed.
		Time.timeScale=1; // Enable back zoom back
	}
}
