using UnityEngine;
public class Player : MonoBehaviour {

	public bool live=true;
	public AudioClip SesOlme; // death sound
	public AudioClip SesDarbeAlma; // hit sound
	public float YaraZamanı; // wound time
	public int KilledzombieCount;
	public GameObject KullanılanVucud; // gun in hand
	public float ShowKazanılanTime; // time the reward is shown
	public int GösterilecekKazanılanBullet; // bullets to show
	public int KazanmaLevel=1; // reward combo

	// Update is called once per frame
	void Update () {
		// Counts down and may end slightly below zero; positive means wounded.
		if(YaraZamanı>0)
			{YaraZamanı-=Time.deltaTime;} // wound heals
		if(ShowKazanılanTime>0)
			{
				// The reset happens only on the frame the timer crosses zero.
				ShowKazanılanTime-=Time.deltaTime;
				if(ShowKazanılanTime<=0) // combo ends
					{GösterilecekKazanılanBullet=0;KazanmaLevel=1;}
			}
	}
}
