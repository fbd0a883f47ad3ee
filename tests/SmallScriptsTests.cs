/*
 * Checks three small scripts over fixed frames: two movers chasing a target at x = 10, a display
 * spinner, and a sound looper.
 */
using UnityEngine;
using Xunit;

public class SmallScriptsTests
{
	[Fact]
	public void Movers ()
	{
		movemwnt slow = null;
		movemwnt1 fast = null;
		Host.Load (3, () => {
			var target = Scenes.Make ("target", 10, 0, 0).transform;
			slow = Scenes.Make ("slow").AddComponent<movemwnt> ();
			slow.Target = target;
			fast = Scenes.Make ("fast", 8, 0, 0).AddComponent<movemwnt1> ();
			fast.Target = target;
		});
		// After 1 s the slow mover has covered 0.9, while the fast one, starting 2 away, has
		// arrived; both face the target.
		Host.Frames (10);
		Assert.Equal (0.9f, slow.transform.position.x, 4);
		Assert.Equal (1, slow.transform.forward.x, 4);
		Assert.Equal ("(10.0, 0.0, 0.0)", fast.transform.position.ToString ());
		Assert.Equal (1, fast.transform.forward.x, 4);
	}

	[Fact]
	public void DisplaySpin ()
	{
		Transform display = null;
		Host.Load (0, () => display = Scenes.Make ("excavator").AddComponent<rotationexcavator> ().transform);
		// Fifty frames (5 s) leave the display facing +x.
		Host.Frames (50);
		Assert.Equal (1, display.forward.x, 4);
	}

	[Fact]
	public void SoundLoop ()
	{
		AudioSource sound = null;
		Host.Load (0, () => {
			sound = Scenes.Make ("engine").AddComponent<AudioSource> ();
			sound.gameObject.AddComponent<s> ();
		});
		// Each stop is undone within one frame, three times running.
		for (int i = 0; i < 3; i++) {
			sound.isPlaying = false;
			Host.Frames (1);
			Assert.True (sound.isPlaying);
		}
	}
}
