// What a Unity scene would hold, built from code: objects, tags, components and inspector values.
using System.Collections.Generic;
using UnityEngine;
public class Level {

	public GameRemote Remote;
	public AdmobVNTIS_Interstitial Ad;
	public Player Player;
	public List<xZombi1Kontrol> Zombies = new List<xZombi1Kontrol>();
	public List<Barrel> Barrels = new List<Barrel>();

	public Level() // an empty level with its remote, ads and player
	{
		// Engine.Clear wipes the shared object list, pending destroys, coroutines, PlayerPrefs and
		// time scale, so every Level starts from an empty scene and anything set before it is
		// lost.
		Engine.Clear();
		Vector3 origin=new Vector3();
		Remote=Obj("game remote",origin,null,"Gameremote").AddComponent<GameRemote>();
		Ad=Obj("ads",origin,null,"Reklam").AddComponent<AdmobVNTIS_Interstitial>();
		GameObject p=Obj("player",origin,null,"Player");
		Player=p.AddComponent<Player>();
		p.AddComponent<UMJDemo_PlayerController>();
		p.AddComponent<AudioSource>();
		Player.SesOlme=new AudioClip();
		Player.SesDarbeAlma=new AudioClip();
		// The gun is a child of the player, so it follows the player's position; its Gun component
		// holds the bullet count that kills add to.
		Player.KullanılanVucud=Obj("gun",origin,p.transform);
		Player.KullanılanVucud.AddComponent<Gun>();
	}
	public xZombi1Kontrol Zombie(Vector3 at) // carrier with the agent, body with the script
	{
		// Count is read before the Add at the end, so the first zombie is named zombie 1.
		GameObject carrier=Obj("zombie "+(Zombies.Count+1),at);
		// The agent moves the carrier and the body follows as its child; the script reaches the
		// agent through TasıyanObj.
		carrier.AddComponent<NavMeshAgent>();
		GameObject body=Obj("body",at,carrier.transform,"Zombievucud");
		body.AddComponent<Animation>();
		xZombi1Kontrol z=body.AddComponent<xZombi1Kontrol>();
		z.TasıyanObj=carrier;
		z.AnimationObj=body;
		z.GorunusObj=Obj("skin",at,body.transform);
		z.GorunusObj.AddComponent<MeshRenderer>();
		z.Gorunusler=new[]{new Material(),new Material()};
		z.SaldırıAnims=new[]{"attack1","attack2"};
		z.WalkAnims=new[]{"walk1","walk2"};
		z.HitAnim="hit";
		z.OlmeAnimation="death";
		z.Bloods=new[]{Obj("blood",at,body.transform)};
		z.Bloods[0].SetActive(false);
		Zombies.Add(z);
		return z;
	}
	public Barrel Barrel(Vector3 at)
	{
		GameObject g=Obj("barrel "+(Barrels.Count+1),at);
		Barrel b=g.AddComponent<Barrel>();
		g.AddComponent<AudioSource>().clip=new AudioClip();
		g.AddComponent<MeshRenderer>();
		b.ParticleExplosion=g.AddComponent<ParticleEmitter>();
		Barrels.Add(b);
		return b;
	}
	public Mermi Bullet(bool sniper) // with mesh, trail and two sparkles
	{
		GameObject g=Obj("bullet",Player.transform.position,null,"Bullet");
		g.AddComponent<Collider>();
		g.AddComponent<BulletKendi>();
		Mermi m=g.AddComponent<Mermi>();
		m.IsSniperBullet=sniper;
		Obj("mesh",g.transform.position,g.transform).AddComponent<MeshRenderer>();
		// Child 0 is the mesh and children 1 to 3 are empty, so GetChild indices in the tests
		// count from the mesh.
		for(int i=1;i<4;i++) {Obj("child "+i,g.transform.position,g.transform);}
		return m;
	}
	/// <summary>
	/// The parent is set before the position, so at is taken as a world position and stored as an
	/// offset from the parent; the other order would place a child at parent plus at.
	/// </summary>
	static GameObject Obj(string name, Vector3 at, Transform parent=null, string tag="Untagged")
	{
		GameObject g=new GameObject(name);
		g.tag=tag;
		g.transform.parent=parent;
		g.transform.position=at;
		return g;
	}
}
