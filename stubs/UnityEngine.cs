// Stand-in for the Unity 4 engine, the host program, which is not on this machine: a plain scene of
// GameObjects with the members that the scripts, the example and the tests call. It has no physics
// and draws nothing; the example moves the clock and sends the messages that Unity would.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject
	{
		static List<GameObject> scene = new List<GameObject> ();

		List<Component> components = new List<Component> ();

		bool active = true;

		public string name;

		public string tag = "Untagged";

		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		/// <summary>
		/// Stand-in only: forgets every object, as loading a new scene does.
		/// </summary>
		public static void ClearScene ()
		{
			scene.Clear ();
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			return (T)Add (new T ());
		}

		/// <summary>
		/// Unity 4's string form: an engine class such as "Rigidbody" or one of the game's scripts.
		/// </summary>
		public Component AddComponent (string className)
		{
			Assembly assembly = typeof (GameObject).Assembly;
			Type type = assembly.GetType (className) ?? assembly.GetType ("UnityEngine." + className);
			return Add ((Component)Activator.CreateInstance (type));
		}

		Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody> (); }
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on each script of this object; a method
		/// without parameters is called without the value. No receiver: nothing happens.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ())
			{
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null)
				{
					object[] parameters = method.GetParameters ().Length == 0 ? null : new object[] { value };
					method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, parameters, null);
				}
			}
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] found = FindGameObjectsWithTag (tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return scene.FindAll (gameObject => gameObject.tag == tag && gameObject.activeInHierarchy).ToArray ();
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;

		List<Transform> children = new List<Transform> ();

		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform = value;
				value.children.Add (this);
			}
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		public Transform FindChild (string name)
		{
			return children.Find (child => child.gameObject.name == name);
		}

		public T GetComponentInChildren<T> () where T : Component
		{
			T[] found = GetComponentsInChildren<T> ();
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// This object's component, then those of its children and theirs, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T> () where T : Component
		{
			List<T> found = new List<T> ();
			if (GetComponent<T> () != null)
			{
				found.Add (GetComponent<T> ());
			}
			foreach (Transform child in children)
			{
				found.AddRange (child.GetComponentsInChildren<T> ());
			}
			return found.ToArray ();
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public float mass;

		/// <summary>
		/// Stand-in only: the sum of the forces given, for the example to print.
		/// </summary>
		public Vector3 force;

		public void AddForce (Vector3 value)
		{
			force = new Vector3 (force.x + value.x, force.y + value.y, force.z + value.z);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Normalize (Vector3 value)
		{
			float length = Distance (value, new Vector3 ());
			return length > 1E-05f ? value * (1f / length) : new Vector3 ();
		}

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Seconds since the game started; the example's frame loop moves it on.
		/// </summary>
		public static float time;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> saved = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return saved.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
		}
	}
}
