/*
 * Runs one zombie's behaviour each frame: at start it picks a random attack animation, walk
 * animation and material and sets its speed from the stored difficulty, then in Update it walks
 * toward the player with the NavMeshAgent on TasıyanObj and attacks once within 9 units. Other
 * code lowers HealtPoint; Update sees it reach zero once, plays the death animation and rewards
 * the player. Attack and the hit reaction run as coroutines that share the Attacking, WaitTime and
 * FlyIng flags with Update.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine;
public class xZombi1Kontrol : MonoBehaviour {

	
	//int
	public int SeciliPatrolObjectID=-1;
	public int HealtPoint=100;
	
	//float
	public float AttackRate = 1f;
	public float Speed=1;
	public float YokOlmasonu=3;
	//obj
	public Material[] Gorunusler;
	public GameObject GorunusObj;
	public string[] SaldırıAnims;
	public string[] WalkAnims;
	public AudioClip impactsound;
	public string Saldırıanim;
	public string walkanim;
	public string HitAnim;
	public string OlmeAnimation;
	public GameObject AnimationObj;
	public GameObject BuyukKanObj;
	
	
	//bool
	public bool Death;
	
	//transform
	public Transform Playerlooked;
	public Transform PatrolAreaGidilen;
	
	//Gameobject
	public GameObject TasıyanObj;
	
	
	//oyun
	public GameRemote OyunYoneticisi;
	public bool Patroling;
	public bool SeeThePlayer;
	public  float AttackTime=0;
	public bool Attacking;
	public bool FlyIng;
	public Player PLayerScript;
	public float WaitTime=0;
	public GameObject[] Bloods;
	
	// Use this for initialization
	void Start () {
	SeeThePlayer=true;
		PLayerScript =  GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		Saldırıanim =  SaldırıAnims[Random.Range(0,SaldırıAnims.Length)];
		walkanim=WalkAnims[Random.Range(0,WalkAnims.Length)];
		
		Playerlooked =  GameObject.FindGameObjectWithTag("Player").transform;
		SetTargetPatrol();
		GorunusObj.renderer.material=Gorunusler[Random.Range(0,Gorunusler.Length)];
		
		// Difficulty 0, 1 and 2 give speeds 5, 6 and 7; any other stored value keeps the inspector
		// Speed.
		if(PlayerPrefs.GetInt("Zorluk")==0)
			{Speed=5;}
		if(PlayerPrefs.GetInt("Zorluk")==1)
			{Speed=6;}
		if(PlayerPrefs.GetInt("Zorluk")==2)
			{Speed=7;}
		
	}
	
	private IEnumerator Attack()
	{
		
		// Attacking blocks a second overlapping attack; after the one-second wind-up the distance
		// is checked again, so a player who has moved beyond 9 units takes no hit.
		if(!Death && PLayerScript.live && Attacking==false)
			{
				AnimationObj.animation.CrossFade(Saldırıanim);
				Attacking=true;
				yield return new WaitForSeconds(1);
				Attacking=false;
				if(Vector3.Distance(this.transform.position,Playerlooked.position)<9 && WaitTime<=0 && PLayerScript.live && !Death)
				{
					// A hit while YaraZamanı is zero or less only wounds and sets it to 4; a hit
					// while it is still above zero kills the player and shows the ad.
					if(PLayerScript.YaraZamanı<=0)
					{
						
						PLayerScript.YaraZamanı=4;
						PLayerScript.audio.PlayOneShot(PLayerScript.SesDarbeAlma);
						
						PLayerScript.GetComponent<UMJDemo_PlayerController>().AtısForce+=9;
					}
					else
					{
						PLayerScript.live=false;
						PLayerScript.audio.PlayOneShot(PLayerScript.SesOlme);
						GameObject.FindGameObjectWithTag("Reklam").GetComponent<AdmobVNTIS_Interstitial>().Reklamac();
					}
				}
			}
		
	}
	public void HasarGoster()
	{
		
		StartCoroutine (NormalHasarGösterim());

	}
	
	public IEnumerator NormalHasarGösterim()
	{
		// FlyIng keeps a new hit from restarting a reaction that is still running.
		if(FlyIng==false && Death==false)
		{
			AnimationObj .animation.Stop();
			if(!Death)
			{
				AnimationObj .animation.CrossFade(HitAnim);
			}
			// The huge WaitTime keeps Update's countdown from freeing the zombie during the
			// 3-second hit animation; afterwards it stands for 1.5 more seconds.
			WaitTime=30000;
				FlyIng=true;
				
				yield return new WaitForSeconds(3);
				WaitTime=1.5f;
				FlyIng=false;
		}
	
	}
	// Update is called once per frame
	void Update () {
	

	
		
	
		SeeThePlayer=true;
		// Death makes the rewards below count only once, since HealtPoint stays at or below zero
		// afterwards.
		if(HealtPoint<=0 && Death==false){// Death
			
			AnimationObj.animation.CrossFade(OlmeAnimation);
			Death=true;
			PLayerScript .KilledzombieCount++;
			GameObject.FindGameObjectWithTag("Gameremote").GetComponent<GameRemote>().TotalZombie--;
			
			// A kill while the last reward is still shown pays 2 times KazanmaLevel: at level 3
			// the gun gets 6 bullets and the level becomes 4; otherwise it pays 2.
			if(PLayerScript.ShowKazanılanTime>0)
			
			{
				
				PLayerScript.KullanılanVucud.GetComponent<Gun>().ToplamMermiAdeti+=2*PLayerScript.KazanmaLevel;
				PLayerScript.ShowKazanılanTime=1.5f;
				PLayerScript.GösterilecekKazanılanBullet+=2*PLayerScript.KazanmaLevel;
				PLayerScript.KazanmaLevel+=1;

			}
			else
			
			{
				
				PLayerScript.KullanılanVucud.GetComponent<Gun>().ToplamMermiAdeti+=2;
				PLayerScript.ShowKazanılanTime=1.5f;
				PLayerScript.GösterilecekKazanılanBullet+=2;
				PLayerScript.KazanmaLevel+=1;

			}
					
		}
		
	
	
	
	if(Death==false && Playerlooked.GetComponent<Player>().live==true){ // if zombie and player are alive
		
		if(AttackTime>0)
		{AttackTime-=Time.deltaTime;}
		
		if(WaitTime>0)
		{WaitTime-=Time.deltaTime;}
		
		if(WaitTime<=0)
		{
		
		if(SeeThePlayer==true){ // if player is closer (1.see)
			Patroling=false;
			// 9 units is the same range Attack checks, so the zombie stops where a hit can land.
			if(Vector3.Distance(Playerlooked.position,this.transform.position)>=9)
				{
				AnimationObj.animation.CrossFade(walkanim);
				TasıyanObj.GetComponent<NavMeshAgent>().SetDestination(Playerlooked.position);
				TasıyanObj.GetComponent<NavMeshAgent>().speed=Speed;
			
				}
				else
				{
				TasıyanObj.GetComponent<NavMeshAgent>().speed=0;
					// AttackTime is the cooldown: one attack starts at most every AttackRate
					// seconds.
					if(AttackTime<=0)
					{StartCoroutine(Attack());AttackTime=AttackRate;}
				}
			
		}
		else
		if(Patroling==true && SeeThePlayer==false)
		{
			if(Vector3.Distance(this.transform.position,PatrolAreaGidilen.position)>2)
				{
					AnimationObj.animation.CrossFade(walkanim);
					TasıyanObj.GetComponent<NavMeshAgent>().SetDestination(PatrolAreaGidilen.position);
					TasıyanObj.GetComponent<NavMeshAgent>().speed=10;
				}
				else
				{
					SetTargetPatrol();
				}
		}
		if(Vector3.Distance(Playerlooked.position,this.transform.position)>300)// if player is away
			{SeeThePlayer=false;Patroling=true;}
		else if(Vector3.Distance(Playerlooked.position,this.transform.position)<40) // if player is closer
			{SeeThePlayer=true;Patroling=false;}
		}
		else
		{
		
		// While WaitTime is above zero the zombie stands still and blends to idle unless a hit
		// reaction is playing.
		TasıyanObj.GetComponent<NavMeshAgent>().speed=0;
		if(Death==false && FlyIng==false)
			{AnimationObj.animation.Blend("idle");}
		
		}
		
	}
	else
	{
		
		// Also reached when the player is dead, so living zombies stop too and are destroyed once
		// YokOlmasonu, 3 seconds by default, runs out.
		TasıyanObj.GetComponent<NavMeshAgent>().speed=0;
		
		
		YokOlmasonu-=Time.deltaTime;
		if(YokOlmasonu<=0)
			{
			Destroy(TasıyanObj);
			}
	}

	}
	public void SetTargetPatrol()
	{
	}
	public void BloodShow(int id) // blood shower
	{
	StartCoroutine(BloodGoster(id));
	
	}
	public IEnumerator BloodGoster(int id) // when it damaged, show blood around
	{
	
		// id must be a valid index into Bloods; calls that overlap can hide a blood object early.
		Bloods[id].SetActive(true);
		yield return new WaitForSeconds(1);
		Bloods[id].SetActive(false);
	}

}
