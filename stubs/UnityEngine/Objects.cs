// A stand-in for the Unity engine: game objects, their components, rays and the creature's agent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>Set once the object is destroyed or its scene unloaded: from then on it equals null.</summary>
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Removes the object from the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add((GameObject)obj);
		}

		/// <summary>A new active object with copies of the original's components and their field values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			foreach(Component c in from.components.Skip(1))
			{
				copy.add(c.copy());
			}
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		/// <summary>The objects of the loaded scene.</summary>
		public static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		/// <summary>A prefab is made with inScene false: it stays out of the scene until it is instantiated.</summary>
		public GameObject(string name, bool inScene = true)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if(inScene) all.Add(this);
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.activeSelf && g.name == name);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)add(new T());
		}

		internal Component add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

		internal Component copy()
		{
			Component c = (Component)MemberwiseClone();
			if(c is Behaviour b) b.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>The stand-in has no rotation: LookAt keeps the direction faced.</summary>
		public Vector3 forward = new Vector3(0, 0, 1);
		public void LookAt(Vector3 target) { forward = (target - position).normalized; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera looks along +z with a 60 degree vertical field of view.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float k = (float)Math.Tan(Math.PI / 6) / (Screen.height / 2f);
			return new Ray(transform.position, new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, 1));
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; Console.WriteLine("play: " + clip.name); }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>A sphere around its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
		internal HashSet<Collider> inside = new HashSet<Collider>();
	}

	public static class Physics
	{
		/// <summary>The nearest active collider that the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			foreach(Collider c in colliders())
			{
				Vector3 o = ray.origin - c.transform.position;
				float b = Vector3.Dot(o, ray.direction), outside = Vector3.Dot(o, o) - c.radius * c.radius;
				float t = -b - (float)Math.Sqrt(b * b - outside);
				if(outside > 0 && t >= 0 && t <= maxDistance)
				{
					maxDistance = t;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}

		internal static IEnumerable<Collider> colliders()
		{
			return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<Collider>());
		}

		/// <summary>Calls OnTriggerEnter on a trigger's scripts in the frame in which another collider comes to overlap it.</summary>
		internal static void triggers()
		{
			foreach(Collider t in colliders().Where(c => c.isTrigger).ToList())
			{
				foreach(Collider c in colliders().Where(c => c.gameObject != t.gameObject).ToList())
				{
					if(Vector3.Distance(t.transform.position, c.transform.position) >= t.radius + c.radius)
					{
						t.inside.Remove(c);
					}
					else if(t.inside.Add(c))
					{
						Engine.send(t.gameObject, "OnTriggerEnter", c);
					}
				}
			}
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? destination;

		public void SetDestination(Vector3 target) { destination = target; }
		public void Stop() { destination = null; }

		/// <summary>Walks straight toward the destination, run by the frame loop as a script's Update.</summary>
		void Update()
		{
			if(destination == null) return;
			Vector3 way = destination.Value - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? destination.Value : transform.position + way.normalized * step;
		}
	}
}
