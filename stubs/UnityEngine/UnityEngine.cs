// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's scripts
// use, plus Engine, which does the engine's part (frames, coroutines, a new scene). No renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(IEnumerator routine, float wake)> routines = new List<(IEnumerator, float)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		/// <summary>Begins a new empty scene: no objects, no coroutines, time 0.</summary>
		public static void NewScene()
		{
			objects.Clear();
			routines.Clear();
			started.Clear();
			Time.time = Time.deltaTime = 0;
		}

		/// <summary>Runs one frame: Start once, Update, due coroutines, then LateUpdate.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts)
				if (started.Add(script))
					Call(script, "Start");
			foreach (var script in scripts)
				Call(script, "Update");
			foreach (var due in routines.Where(r => r.wake <= Time.time).ToList())
			{
				routines.Remove(due);
				Run(due.routine);
			}
			foreach (var script in scripts)
				Call(script, "LateUpdate");
		}

		internal static void Run(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Call(object target, string method, params object[] args) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
	}

	public class Object
	{
		public string name;
		/// <summary>
		/// Only a null test here; in Unity this also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity calls Awake, and OnEnable on an active object, as soon as a script is added;
			// this stub calls neither.
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value)
		{
			// Unity sends nothing to an inactive object and logs an error when no script has the
			// method; this stub ignores activeSelf and skips a missing method silently.
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Unity returns a Coroutine; this returns nothing. A routine started during Update that
		/// yields null resumes in that same frame here, because due routines are checked after
		/// Update, whereas Unity resumes it on the next frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>With no parents, local equals world.</summary>
	public class Transform : Component
	{
		/// <summary>
		/// Angles are kept exactly as set, so a yaw of -45 reads back as -45; Unity returns
		/// eulerAngles wrapped into 0 to 360.
		/// </summary>
		public Vector3 position, eulerAngles;
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
		public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(Dot(this, this));
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	/// <summary>Kept as the Euler angles it was made from.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

		/// <summary>Turns v about z, then x, then y; a positive yaw turns +z toward +x.</summary>
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 e = q.eulerAngles * Mathf.Deg2Rad;
			float cz = MathF.Cos(e.z), sz = MathF.Sin(e.z), cx = MathF.Cos(e.x), sx = MathF.Sin(e.x), cy = MathF.Cos(e.y), sy = MathF.Sin(e.y);
			float x = v.x * cz - v.y * sz, y = v.x * sz + v.y * cz;
			float y2 = y * cx - v.z * sx, z2 = y * sx + v.z * cx;
			return new Vector3(x * cy + z2 * sy, y2, z2 * cy - x * sy);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;
		public static float Sin(float f) => MathF.Sin(f);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
		public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			if (delta > 180)
				delta -= 360;
			return a + delta * Clamp(t, 0, 1);
		}
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		/// <summary>
		/// Unity draws this ray in the Scene view; here nothing is drawn.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public struct Color
	{
		public static readonly Color red;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	/// <summary>Each collider is a sphere of radius around its transform.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity);

		/// <summary>The nearest collider of an active object that the ray meets; one it starts inside is not hit.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			foreach (var collider in Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()))
			{
				Vector3 toCenter = collider.transform.position - ray.origin;
				float along = Vector3.Dot(toCenter, ray.direction), r2 = collider.radius * collider.radius;
				float d2 = Vector3.Dot(toCenter, toCenter), off2 = d2 - along * along;
				if (d2 <= r2 || along < 0 || off2 > r2)
					continue;
				float distance = along - MathF.Sqrt(r2 - off2);
				if (distance <= maxDistance)
				{
					maxDistance = distance;
					hit.collider = collider;
				}
			}
			return hit.collider != null;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
		public Vector2 GetTextureOffset(string name) => offsets[name];
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float speed = 1, time, length;
	}

	/// <summary>Keeps each clip's state and which clip plays; it does not advance them.</summary>
	public class Animation : Component
	{
		public AnimationClip clip;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		/// <summary>
		/// An unknown name throws KeyNotFoundException here, where Unity returns null.
		/// </summary>
		public AnimationState this[string name] => states[name];
		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { length = clip.length };
		public void Play(string animation) => playing = animation;
		public bool IsPlaying(string name) => playing == name;
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public struct AnimatorStateInfo { }

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
