// Stand-in for UnityEngine.MonoBehaviour and its coroutines: a coroutine is started by method name,
// runs to its first yield at once and is resumed by the frame loop (see Engine).
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine (string methodName, object value = null)
		{
			var m = GetType ().GetMethod (methodName, Engine.flags);
			if (m == null || m.ReturnType != typeof (IEnumerator)) {
				Debug.LogError ("Coroutine '" + methodName + "' couldn't be started!");
				return;
			}
			var args = m.GetParameters ().Select (p => Convert.ChangeType (value, p.ParameterType)).ToArray ();
			var routine = (IEnumerator) Engine.Call (this, m, args);
			if (routine != null)
				Engine.Run (this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
