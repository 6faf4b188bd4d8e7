// Stand-in for the Unity 4 engine, which can't run here: only what is called.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		public static void Destroy(GameObject obj) { Engine.doomed.Add(obj); } // at the end of the frame
		public static bool operator ==(Object a, Object b) => (object)b==null ? (object)a==null || a.destroyed : (object)a==null ? b.destroyed : (object)a==(object)b; // a destroyed object equals null
		public static bool operator !=(Object a, Object b) => !(a==b);
	}
	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new();
		public GameObject(string name) { this.name=name; transform=AddComponent<Transform>(); Engine.objects.Add(this); }
		public T AddComponent<T>() where T : Component, new() { T c = new T(); c.gameObject=this; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is sent, as Unity would send.
		/// </summary>
		public void SetActive(bool value) { activeSelf=value; }
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// An undefined tag gives an empty array here, where Unity throws; only the object's own
		/// activeSelf is checked, not its parents'.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.activeSelf && g.tag==tag).ToArray();
		public void SendMessage(string methodName, object value) { foreach(Component c in components) Engine.Call(c, methodName, value); }
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public AudioSource audio => GetComponent<AudioSource>();
	}
	public class Transform : Component {
		Transform up;
		Vector3 local;
		internal List<Transform> children = new();
		public Vector3 eulerAngles;
		public Vector3 position { // no rotation or scale: a child keeps its offset
			get { return up==null ? local : up.position+local; }
			set { local = up==null ? value : value-up.position; }
		}
		/// <summary>
		/// Unlike Unity's setter, this keeps the local offset rather than the world position, and
		/// it never removes the object from an old parent's children.
		/// </summary>
		public Transform parent { set { up=value; if(up!=null) up.children.Add(this); } }
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Angles here are only summed and never wrapped into 0 to 360 as Unity does.
		/// </summary>
		public void Rotate(Vector3 eulers) { eulerAngles+=eulers; }
	}
	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(new Engine.Routine { owner=this, it=routine }); }
	}
	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds=seconds; }
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x=x; this.y=y; this.z=z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x+b.x, a.y+b.y, a.z+b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x-b.x, a.y-b.y, a.z-b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x*d, a.y*d, a.z*d);
		public static float Distance(Vector3 a, Vector3 b) { Vector3 d=a-b; return (float)System.Math.Sqrt(d.x*d.x+d.y*d.y+d.z*d.z); }
	}
	public static class Random {
		static System.Random rng = new System.Random();
		public static int seed { set { rng=new System.Random(value); } }
		public static int Range(int min, int max) => rng.Next(min, max); // max excluded
	}
	public static class Mathf { public static int Max(int a, int b) => System.Math.Max(a, b); }
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}
	public static class PlayerPrefs { // in memory
		internal static Dictionary<string, int> ints = new();
		public static int GetInt(string key) { ints.TryGetValue(key, out int v); return v; }
		public static void SetInt(string key, int value) { ints[key]=value; }
	}
	public class Material : Object { }
	public class AudioClip : Object { }
	public class Collider : Component { }
	public class ParticleEmitter : Component { public bool emit; }
	public class Renderer : Component { public Material material; public bool enabled=true; }
	public class MeshRenderer : Renderer { }
	public class AudioSource : Component {
		public AudioClip clip;
		public List<AudioClip> played = new(); // stand-in: what it played
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}
	public class Animation : Component {
		public string playing; // stand-in: the name of what it plays
		public void CrossFade(string animation) { playing=animation; }
		public void Blend(string animation) { playing=animation; }
		public void Stop() { playing=null; }
	}
	public class NavMeshAgent : Component {
		/// <summary>
		/// Starts at 0, where Unity's agent defaults to 3.5, so nothing moves until a script sets
		/// it.
		/// </summary>
		public float speed;
		Vector3 target;
		public void SetDestination(Vector3 target) { this.target=target; }
		internal void Move() { // straight, no navmesh
			float left=Vector3.Distance(transform.position, target), step=speed*Time.deltaTime;
			if(step>0) transform.position = step>=left ? target : transform.position+(target-transform.position)*(step/left);
		}
	}
	public static class Engine { // stand-in: runs the frames that Unity would
		public const float FrameTime = 0.1f;
		internal static List<GameObject> objects = new(), doomed = new();
		internal class Routine { public MonoBehaviour owner; public IEnumerator it; public double at; }
		static List<Routine> routines = new();
		static double now;
		public static void Run(int frames) {
			for(int f=0;f<frames;f++) {
				Time.deltaTime=FrameTime*Time.timeScale;
				now+=Time.deltaTime;
				List<MonoBehaviour> live=Live<MonoBehaviour>();
				// Awake and OnEnable are never sent here, unlike Unity.
				foreach(MonoBehaviour b in live) if(!b.started) { b.started=true; Call(b, "Start", null); }
				foreach(MonoBehaviour b in live) Call(b, "Update", null);
				foreach(Routine r in routines.ToList()) if(r.owner==null || now>=r.at-1e-4) { routines.Remove(r); if(r.owner!=null) Resume(r); }
				foreach(NavMeshAgent a in Live<NavMeshAgent>()) a.Move();
				foreach(GameObject g in doomed.ToList()) Kill(g);
				doomed.Clear();
			}
		}
		public static void Clear() { objects.Clear(); doomed.Clear(); routines.Clear(); PlayerPrefs.ints.Clear(); Time.timeScale=1; } // an empty level
		static List<T> Live<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();
		internal static void Resume(Routine r) { // to its next yield
			if(!r.it.MoveNext()) return;
			WaitForSeconds w=r.it.Current as WaitForSeconds;
			r.at=now+(w==null ? 0 : w.seconds);
			routines.Add(r);
		}
		internal static void Call(Component c, string method, object value) { // a Unity message
			MethodInfo m=c.GetType().GetMethod(method, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
			if(m!=null) m.Invoke(c, m.GetParameters().Length==0 ? null : new[] { value });
		}
		static void Kill(GameObject g) { // OnDestroy, then gone with its children
			if(g.destroyed) return;
			foreach(Component c in g.components) { Call(c, "OnDestroy", null); c.destroyed=true; }
			g.destroyed=true;
			objects.Remove(g);
			foreach(Transform t in g.transform.children) Kill(t.gameObject);
		}
	}
}
