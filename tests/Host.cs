using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The engine's part for a test: one scene built with example/Scenes, frames and clicks.</summary>
static class Host
{
	/// <summary>What the scripts printed since the scene was loaded; script exceptions show as "Error:".</summary>
	public static StringWriter log;

	public static void Load (int index, Action build)
	{
		Console.SetOut (log = new StringWriter ());
		Engine.Reset ();
		Engine.AddScene (index, "scene" + index, build);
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

	public static void NoErrors ()
	{
		Assert.DoesNotContain ("Error", log.ToString ());
	}
}
