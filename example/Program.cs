// The start: does Unity's part for the scripts of src/ on the stand-in of stubs/, and prints what they did.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Level level=new Level();
// Set after new Level, because Engine.Clear empties PlayerPrefs; a non-numeric first argument
// makes int.Parse throw.
PlayerPrefs.SetInt("Zorluk",args.Length>0 ? int.Parse(args[0]) : 0); // stored difficulty, 0 to 2
level.Barrel(new Vector3(14,0,2));level.Barrel(new Vector3(15,0,-2));level.Barrel(new Vector3(16,0,3));level.Barrel(new Vector3(17,0,-1));
level.Zombie(new Vector3(40,0,0));level.Zombie(new Vector3(42,0,3));level.Zombie(new Vector3(52,0,0));
Mermi bullet=level.Bullet(false);
Barrel target=null;
// Last frame's lines; its null entries make every line print on the first frame.
string[] seen=new string[20];
for(int frame=1;frame<=200;frame++)
{
	Engine.Run(1);
	if(frame==1)
		{target=level.Barrels.FirstOrDefault(b => b!=null);} // one that GameRemote kept
	// The hit is sent each frame while the first zombie is within 6 units, until the barrel
	// reports Patlama.
	if(target!=null && !target.Patlama && Vector3.Distance(target.transform.position,level.Zombies[0].transform.position)<6)
	{
		Console.WriteLine("{0,5:0.0}s  bullet hits {1}",frame*Engine.FrameTime,target.gameObject.name);
		target.gameObject.SendMessage("OnTriggerEnter",bullet.GetComponent<Collider>()); // as physics would
	}
	// Only changed lines print; they are compared by position, which holds because the lists keep
	// their entries and destroyed ones just print as removed.
	string[] state=State(level,bullet).ToArray();
	for(int i=0;i<state.Length;i++)
		if(state[i]!=seen[i]) {Console.WriteLine("{0,5:0.0}s  {1}",frame*Engine.FrameTime,state[i]);}
	seen=state;
}

static IEnumerable<string> State(Level l, Mermi bullet) // what the scripts did, a line a thing
{
	Player p=l.Player;
	yield return "player "+(p.live ? "alive" : "dead")+(p.YaraZamanı>0 ? ", wounded" : "")+", AtısForce "+p.GetComponent<UMJDemo_PlayerController>().AtısForce;
	yield return "kills "+p.KilledzombieCount+", gun bullets "+p.KullanılanVucud.GetComponent<Gun>().ToplamMermiAdeti+", reward shown +"+p.GösterilecekKazanılanBullet+", KazanmaLevel "+p.KazanmaLevel;
	yield return "GameRemote: barrels kept "+l.Remote.Barrels.Count+", TotalZombie "+l.Remote.TotalZombie;
	foreach(Barrel b in l.Barrels)
		yield return "barrel "+(l.Barrels.IndexOf(b)+1)+(b==null ? " removed" : !b.Patlama ? " kept" : " exploded, fire "+(b.ParticleExplosion.emit ? "on" : "off"));
	foreach(xZombi1Kontrol z in l.Zombies)
		yield return "zombie "+(l.Zombies.IndexOf(z)+1)+(z.TasıyanObj==null ? " removed" : ": "+z.AnimationObj.animation.playing+", HealtPoint "+z.HealtPoint+", agent speed "+z.TasıyanObj.GetComponent<NavMeshAgent>().speed);
	yield return "bullet "+(bullet==null ? "removed" : "flying");
}
