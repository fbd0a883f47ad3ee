/*
 * Checks single level parts in isolation: the level timer, the machine colour picked on the
 * selection screen, the wheel and brake controls, and lookcam's turn when a bay is entered.
 * TimeController and excavatorselectionscript keep static flags that outlive a scene. Tests
 * therefore set those flags before Host.Load wherever the outcome depends on them.
 */
using UnityEngine;
using Xunit;

public class LevelPartsTests
{
	[Fact]
	public void LevelTimer ()
	{
		GameDialogs dialogs = null;
		// Set beforehand, so the assertion shows the new scene clears it by its first frame.
		TimeController.isTimeOver = true;
		Host.Load (3, () => dialogs = Scenes.LevelUI (2));
		Host.Frames (1);
		Assert.False (TimeController.isTimeOver);
		var timer = dialogs.GetComponent<TimeController> ();
		timer.enabled = true;
		// Three seconds of paused frames do not end the time. Unpaused, it runs out between 1.9 s
		// and 2.1 s, showing the times-up panel and pausing the game.
		TimeController.isGamePaused = true;
		Host.Frames (30);
		Assert.False (TimeController.isTimeOver);

		TimeController.isGamePaused = false;
		Host.Frames (19);
		Assert.False (dialogs.timesup.activeSelf);
		Host.Frames (2);
		Assert.True (TimeController.isTimeOver);
		Assert.True (dialogs.timesup.activeSelf);
		Assert.True (TimeController.isGamePaused);
		Host.NoErrors ();
	}

	/// <summary>
	/// Builds a body with 11 material slots and a shift component, runs one frame and returns slot
	/// 4, whose colour the caller checks.
	/// </summary>
	static Material Colour ()
	{
		Material slot = null;
		Host.Load (3, () => {
			var body = Scenes.Make ("body");
			body.AddComponent<Renderer> ().materials = new Material[11];
			for (int i = 0; i < 11; i++)
				body.renderer.materials [i] = new Material ();
			slot = body.renderer.materials [4];
			body.AddComponent<shift> ().t = body;
		});
		Host.Frames (1);
		return slot;
	}

	[Fact]
	public void MachineColour ()
	{
		excavatorselectionscript.selection = false;
		// With no selection the slot is blue. Clicking the excavator button, and not the other
		// one, sets the static flag, after which a rebuilt body's slot is red.
		Assert.Equal (Color.blue, Colour ().color);
		Host.Load (2, () => {
			Scenes.MainCamera ();
			Scenes.Button ("excavator", 0, 0).AddComponent<excavatorselectionscript> ();
			Scenes.Button ("other", 20, 0);
		});
		Host.Click (20, 0);
		Assert.False (excavatorselectionscript.selection);
		Host.Click (0, 0);
		Assert.True (excavatorselectionscript.selection);
		Assert.Equal (Color.red, Colour ().color);
	}

	/// <summary>
	/// The forward.y expected of a wheel pitched by the given angle, -sin(degrees); for 20 degrees
	/// that is about -0.342.
	/// </summary>
	static float Tilt (double degrees)
	{
		return (float) -System.Math.Sin (degrees * System.Math.PI / 180);
	}

	[Fact]
	public void Wheels ()
	{
		GameObject tyre = null;
		Host.Load (3, () => {
			Scenes.LevelUI (100).breakpad.transform.parent.gameObject.SetActive (true);
			Scenes.Make ("excavator").AddComponent<CarController> ();
			tyre = Scenes.Make ("tyre");
			tyre.AddComponent<tyrerotate> ();
		});
		// After five frames the tyre is at 20 degrees. Holding the mouse at (-40, -40) applies the
		// brakes and keeps it there; one released frame moves it on to 24, four degrees a frame.
		Host.Frames (5);
		Assert.Equal (Tilt (20), tyre.transform.forward.y, 4);
		Input.mousePosition = new Vector3 (-40, -40, 0);
		Input.mouseButton = true;
		Host.Frames (5);
		Assert.True (CarController.apply_brakes);
		Assert.Equal (Tilt (20), tyre.transform.forward.y, 4);
		Input.mouseButton = false;
		Host.Frames (1);
		Assert.Equal (Tilt (24), tyre.transform.forward.y, 4);
	}

	[Fact]
	public void LookCam ()
	{
		Detection2 machine = null;
		Transform[] targets = null;
		Host.Load (5, () => {
			machine = Scenes.Level ();
			var cam = Camera.main.gameObject.AddComponent<lookcam> ();
			cam.target = machine.transform;
			// Targets at +z, +x and -x. Entering the first bay turns the camera to face -x, shows
			// the hook icon, and disables the machine's driving, detection and rotation
			// components.
			targets = new[] { Scenes.Make ("t1", 0, 0, 10).transform, Scenes.Make ("t2", 10, 0, 0).transform, Scenes.Make ("t3", -10, 0, 0).transform };
			cam.target1 = targets [0];
			cam.target2 = targets [1];
			cam.target3 = targets [2];
		});
		Host.Frames (1);
		machine.SendMessage ("OnTriggerEnter", machine.parking.collider);
		Host.Frames (1);
		Assert.Equal (-1, Camera.main.transform.forward.x, 4);
		Assert.True (machine.hukIcon.activeSelf);
		Assert.False (machine.GetComponent<CarController> ().enabled);
		Assert.False (machine.enabled);
		Assert.False (machine.GetComponent<Rotation> ().enabled);
		Host.NoErrors ();
	}
}
