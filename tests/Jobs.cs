using UnityEngine;
using Xunit;
public class Jobs {

	/// <summary>
	/// A fixed seed makes every Random.Range pick repeat from run to run; Engine.Clear does not
	/// reset it.
	/// </summary>
	public Jobs() {Random.seed=1;}
	static Vector3 At(float x) {return new Vector3(x,0,0);}
	static string Anim(xZombi1Kontrol z) {return z.AnimationObj.animation.playing;}
	static Barrel Explode(Level l, float x) // a barrel GameRemote kept, hit by a bullet
	{
		for(int i=0;i<4;i++) {l.Barrel(At(x));}
		Engine.Run(1);
		// Throws if GameRemote kept none of the four barrels.
		Barrel b=l.Remote.Barrels[0].GetComponent<Barrel>();
		b.gameObject.SendMessage("OnTriggerEnter",l.Bullet(false).GetComponent<Collider>());
		return b;
	}

	[Fact] public void BarrelsAreKeptOrRemoved()
	{
		Level l=new Level();
		for(int i=0;i<8;i++) {l.Barrel(At(30));}
		Engine.Run(1);
		// A destroyed barrel still has a live C# reference, so b.gameObject works even when b
		// compares equal to null.
		Assert.All(l.Barrels,b => Assert.Equal(b!=null,l.Remote.Barrels.Contains(b.gameObject)));
		Assert.Contains(l.Barrels,b => b==null);
		Assert.Contains(l.Barrels,b => b!=null);
	}
	[Fact] public void BarrelExplodesOnce()
	{
		Level l=new Level();
		xZombi1Kontrol[] z={l.Zombie(At(12.5f)),l.Zombie(At(19.9f)),l.Zombie(At(31.7f)),l.Zombie(At(33))}; // 0, 7, 19 and 20.5 away when it blows
		Barrel b=Explode(l,12);
		Assert.Equal(new[]{-1100,-71,37,100},System.Array.ConvertAll(z,x => x.HealtPoint));
		Assert.Equal(new[]{b.audio.clip},b.audio.played);
		Assert.True(b.ParticleExplosion.emit && !b.GetComponent<MeshRenderer>().enabled);
		Assert.Equal(4,l.Player.YaraZamanı); // wounded under 18
		// A second hit on the exploded barrel deals no more damage.
		b.gameObject.SendMessage("OnTriggerEnter",l.Bullet(false).GetComponent<Collider>());
		Assert.Equal(37,z[2].HealtPoint);
		Engine.Run(21);
		Assert.False(b.ParticleExplosion.emit);
		Engine.Run(18);
		Assert.True(l.Player.YaraZamanı>0);
		Engine.Run(2);
		// The wound of 4 is set outside Run; 39 frames later 0.1 s is left, and after 41 it has
		// run out.
		Assert.True(l.Player.YaraZamanı<=0 && b!=null); // healed after 4 s
		Engine.Run(30);
		Assert.True(b==null);
	}
	[Theory, InlineData(9.5f,true), InlineData(18.5f,false)]
	public void ExplosionKillsOrSparesThePlayer(float x, bool dead)
	{
		Level l=new Level();
		Explode(l,x);
		Assert.Equal(dead,!l.Player.live);
		Assert.Equal(dead ? 1 : 0,l.Ad.Asked);
		Assert.Equal(0,l.Player.YaraZamanı);
	}
	[Fact] public void BulletLivesEightSeconds()
	{
		Level l=new Level();
		Mermi m=l.Bullet(false),sniper=l.Bullet(true);
		// Half scale makes each frame 0.05 s: 159 frames are 7.95 s and 163 are 8.15 s, so the
		// bullet goes just after 8 s, and the scale is back to 1 by then.
		Time.timeScale=0.5f; // zoomed
		Engine.Run(1);
		Assert.False(m.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
		Assert.True(m.transform.GetChild(2).gameObject.activeSelf);
		Assert.False(sniper.transform.GetChild(2).gameObject.activeSelf || sniper.transform.GetChild(3).gameObject.activeSelf);
		Engine.Run(158);
		Assert.True(m!=null);
		Engine.Run(4);
		Assert.True(m==null && Time.timeScale==1);
	}
	[Fact] public void BulletSpins()
	{
		Mermi m=new Level().Bullet(false);
		Engine.Run(2);
		Assert.Equal(80,m.transform.eulerAngles.z);
	}
	[Theory, InlineData(0,5), InlineData(1,6), InlineData(2,7)]
	public void ZombieIsSetUp(int zorluk, float speed)
	{
		Level l=new Level();
		PlayerPrefs.SetInt("Zorluk",zorluk);
		xZombi1Kontrol z=l.Zombie(At(30));
		Engine.Run(1);
		Assert.Equal(speed,z.Speed);
		Assert.Contains(z.Saldırıanim,z.SaldırıAnims);
		Assert.Contains(z.walkanim,z.WalkAnims);
		Assert.Contains(z.GorunusObj.renderer.material,z.Gorunusler);
	}
	[Fact] public void ZombieChasesWoundsAndKills()
	{
		Level l=new Level();
		xZombi1Kontrol z=l.Zombie(At(20));
		Engine.Run(1);
		Assert.Equal(z.walkanim,Anim(z));
		Engine.Run(24);
		Assert.Equal(z.Saldırıanim,Anim(z));
		Engine.Run(10);
		Assert.True(l.Player.live && l.Player.YaraZamanı>3); // unwounded: wounded
		Assert.Equal(9,l.Player.GetComponent<UMJDemo_PlayerController>().AtısForce);
		Engine.Run(20);
		Assert.False(l.Player.live); // wounded: killed
		Assert.Equal(new[]{l.Player.SesDarbeAlma,l.Player.SesOlme},l.Player.audio.played);
		Assert.Equal(1,l.Ad.Asked);
		Engine.Run(31);
		Assert.True(z.TasıyanObj==null);
	}
	[Fact] public void HitZombieIsHeldThenIdles()
	{
		xZombi1Kontrol z=new Level().Zombie(At(20));
		Engine.Run(1);
		z.HasarGoster();
		Engine.Run(29);
		Assert.Equal("hit",Anim(z));
		// The agent covered 0.5 in the first frame (speed 5 times 0.1 s) and stays there while
		// hit.
		Assert.Equal(19.5f,z.transform.position.x,3); // held still 3 s
		Engine.Run(2);
		Assert.Equal("idle",Anim(z));
		Engine.Run(16);
		Assert.True(z.transform.position.x<19.5f);
	}
	[Fact] public void BloodShowsForASecond()
	{
		xZombi1Kontrol z=new Level().Zombie(At(30));
		z.BloodShow(0);
		// 0.9 s after BloodShow the blood still shows; by 1.1 s it is hidden.
		Engine.Run(9);
		Assert.True(z.Bloods[0].activeSelf);
		Engine.Run(2);
		Assert.False(z.Bloods[0].activeSelf);
	}
	[Fact] public void DeadZombieRewardsCombos()
	{
		Level l=new Level();
		xZombi1Kontrol a=l.Zombie(At(30)),b=l.Zombie(At(40)),c=l.Zombie(At(50));
		Gun gun=l.Player.KullanılanVucud.GetComponent<Gun>();
		Engine.Run(1);
		a.HealtPoint=0;
		Engine.Run(1);
		Assert.Equal(a.OlmeAnimation,Anim(a));
		Assert.Equal(1,l.Player.KilledzombieCount);
		Assert.Equal(2,l.Remote.TotalZombie);
		Assert.Equal(2,gun.ToplamMermiAdeti); // lone kill
		b.HealtPoint=0;
		Engine.Run(1);
		Assert.Equal(6,gun.ToplamMermiAdeti); // 2×KazanmaLevel while shown
		Engine.Run(16);
		Assert.Equal(0,l.Player.GösterilecekKazanılanBullet); // combo over
		c.HealtPoint=0;
		Engine.Run(1);
		Assert.Equal(8,gun.ToplamMermiAdeti);
		Engine.Run(12);
		Assert.True(a.TasıyanObj==null);
	}
}
