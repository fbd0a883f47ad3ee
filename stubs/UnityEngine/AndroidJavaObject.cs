// Stand-in for the device's Java side (the exit-dialog plugin of the Android build): no Java runs;
// every call is printed and kept, so a run can see which calls the game made.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		/// <summary>Host side: the calls made, as "class.method".</summary>
		public static List<string> calls = new List<string> ();
		protected string className;

		public AndroidJavaObject (string className)
		{
			this.className = className;
		}

		protected void Record (string methodName)
		{
			Console.WriteLine ("Java " + className + "." + methodName);
			calls.Add (className + "." + methodName);
		}

		public void Call (string methodName, params object[] args)
		{
			Record (methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			Record (methodName);
			return (T) (object) new AndroidJavaObject (className);
		}
	}
}
