using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The engine's part for a test: a scene built by the test, frames, clicks and keys.</summary>
static class Host
{
	/// <summary>What the scripts printed since the scene was loaded; script exceptions show as "Error:".</summary>
	public static StringWriter log;

	public static void Load (int index, Action build)
	{
		Console.SetOut (log = new StringWriter ());
		Engine.Reset ();
		Engine.AddScene (index, "level" + index, build);
		Application.LoadLevel (index);
		Engine.Frame (0);
	}

	public static void Frames (int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (seconds);
	}

	public static void Click (float x, float y)
	{
		Input.mousePosition = new Vector3 (x, y, 0);
		Input.mouseButton = true;
		Engine.Frame (0.1f);
		Input.mouseButton = false;
		Engine.Frame (0.1f);
	}

	public static GameObject Make (string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		var o = new GameObject (name) { tag = tag };
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	/// <summary>A button the camera at the origin sees at screen point (x, y).</summary>
	public static GameObject Button (string name, float x, float y)
	{
		var o = Make (name, x, y, 10);
		o.AddComponent<BoxCollider> ();
		return o;
	}

	public static Camera MainCamera ()
	{
		return Make ("Main Camera", tag: "MainCamera").AddComponent<Camera> ();
	}
}
