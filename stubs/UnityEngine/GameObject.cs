// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour): plain objects
// of the current scene, found by name and tag, with components and SendMessage.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// Only sets the flag; no OnEnable or OnDisable is called, unlike Unity.
			active = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		public static GameObject Find (string path)
		{
			var parts = path.Trim ('/').Split ('/');
			return Engine.objects.Find (o => {
				if (!o.activeInHierarchy || o.name != parts [parts.Length - 1])
					return false;
				var t = o.transform;
				for (int i = parts.Length - 2; i >= 0; i--) {
					t = t.parent;
					if (t == null || t.name != parts [i])
						return false;
				}
				return true;
			});
		}

		public static GameObject FindWithTag (string tag)
		{
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}

		int Send (string method, object value)
		{
			int receivers = 0;
			// Delivers even when the object is inactive, unlike Unity, which sends no messages to
			// inactive objects.
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ()) {
				var m = b.GetType ().GetMethod (method, Engine.flags);
				if (m == null)
					continue;
				receivers++;
				Engine.Call (b, m, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
			return receivers;
		}

		public void SendMessage (string methodName, object value = null)
		{
			if (Send (methodName, value) == 0)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards (string methodName, object value = null)
		{
			int receivers = 0;
			for (var t = transform; t != null; t = t.parent)
				receivers += t.gameObject.Send (methodName, value);
			if (receivers == 0)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public Collider collider { get { return gameObject.collider; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}

		public void SendMessageUpwards (string methodName, object value = null)
		{
			gameObject.SendMessageUpwards (methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
