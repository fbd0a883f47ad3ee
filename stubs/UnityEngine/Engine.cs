// Host side of the engine stand-in (not part of UnityEngine): the scenes by build index, the
// objects of the loaded scene and the frame loop that calls the scripts, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Scene
		{
			public string name;
			public Action build;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
			public int frame;
		}

		internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> objects = new List<GameObject> ();
		static Dictionary<int, Scene> scenes = new Dictionary<int, Scene> ();
		static List<Routine> routines = new List<Routine> ();
		static int pending = -1;
		static int frameCount;

		public static void AddScene (int index, string name, Action build)
		{
			scenes [index] = new Scene { name = name, build = build };
		}

		/// <summary>Forgets the scenes, objects, coroutines and input of an earlier run.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			scenes.Clear ();
			routines.Clear ();
			pending = -1;
			Time.timeScale = 1;
			Input.mouseButton = false;
			Input.keys.Clear ();
			Input.EndFrame ();
		}

		internal static int SceneIndex (string name)
		{
			return scenes.Where (s => s.Value.name == name).Select (s => s.Key).DefaultIfEmpty (-1).First ();
		}

		internal static bool Request (int index)
		{
			if (!scenes.ContainsKey (index))
				return false;
			pending = index;
			return true;
		}

		/// <summary>Runs one frame of the given length, then a scene load that the frame asked for.</summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			// Scripts built by a scene load get Awake only in the next Frame call, and Start in
			// that same frame. Unity calls Awake as the scene loads.
			foreach (var phase in new[] { "Awake", "Start", "FixedUpdate", "Update", "LateUpdate" })
				foreach (var o in objects.ToList ())
					foreach (var b in o.components.OfType<MonoBehaviour> ().ToList ()) {
						if (!o.activeInHierarchy)
							break;
						if (phase == "Awake") {
							if (b.awoken)
								continue;
							b.awoken = true;
						} else if (!b.enabled || !b.awoken)
							continue;
						else if (phase == "Start") {
							if (b.started)
								continue;
							b.started = true;
						} else if (!b.started)
							continue;
						var m = b.GetType ().GetMethod (phase, flags);
						if (m != null)
							Call (b, m, null);
					}
			foreach (var r in routines.ToList ()) {
				if (r.frame == frameCount)
					continue;
				if (!r.owner.gameObject.activeInHierarchy) {
					routines.Remove (r);
					continue;
				}
				r.wait -= Time.deltaTime;
				if (r.wait <= 1e-4f && !Step (r))
					routines.Remove (r);
			}
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				objects.Clear ();
				routines.Clear ();
				Application.loadedLevel = index;
				scenes [index].build ();
			}
			Input.EndFrame ();
			frameCount++;
		}

		internal static object Call (MonoBehaviour target, MethodInfo method, object[] args)
		{
			try {
				return method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
				return null;
			}
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body, frame = frameCount };
			if (Step (r))
				routines.Add (r);
		}

		static bool Step (Routine r)
		{
			try {
				if (!r.body.MoveNext ())
					return false;
			} catch (Exception e) {
				Debug.LogError (e);
				return false;
			}
			// Any other yielded value, including a nested coroutine, waits exactly one frame,
			// unlike Unity, which waits for a yielded coroutine to finish.
			var w = r.body.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
			return true;
		}
	}
}
