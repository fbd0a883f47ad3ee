/*
 * Drives the parking-bay chain of a loading level through Detection2 and the raycastTruck mud
 * loader. Bays are entered by sending OnTriggerEnter straight to the machine, not by moving it.
 * Each test rebuilds the scene through Host.Load, and Host.Frames advances 0.1 s per frame, so
 * frame counts below are timings: 21 frames is 2.1 s. The static fields hold the current test's
 * machine, truck and camera targets. Sharing them is only workable because Host.cs turns off test
 * parallelisation for the assembly.
 */
using UnityEngine;
using Xunit;

public class BayTests
{
	/// <summary>
	/// Assigned inside the build callback, so it refers to the new scene's machine only once
	/// Host.Load has run.
	/// </summary>
	static Detection2 d;
	static raycastTruck truck;
	static Transform[] targets;

	/// <summary>
	/// The optional extra setup runs inside the build callback after Scenes.Level has set d, so it
	/// can use d and Camera.main and its objects are part of the loaded scene.
	/// </summary>
	static void Build (int level, System.Action more = null)
	{
		Host.Load (level, () => {
			d = Scenes.Level ();
			if (more != null)
				more ();
		});
		// One 0.1 s frame runs before the truck is looked up and any test asserts.
		Host.Frames (1);
		truck = d.backrod.GetComponent<raycastTruck> ();
	}

	static void Enter (GameObject bay)
	{
		// Calls the trigger handler directly with the bay's collider, so no physics or driving is
		// needed to reach a bay.
		d.SendMessage ("OnTriggerEnter", bay.collider);
	}

	[Fact]
	public void BayChain ()
	{
		Build (3);
		// Entering the first bay snaps the machine to (0, 1, 100) facing +x, hides that bay and
		// its arrow, starts the loader and rod animation, and makes the body kinematic.
		Enter (d.parking);
		Assert.Equal (1, Detection2.parkingcounter);
		Assert.Equal ("(0.0, 1.0, 100.0)", d.transform.position.ToString ());
		Assert.Equal (1, d.transform.forward.x, 4);
		Assert.False (d.parking.activeSelf || d.arrow1.activeSelf);
		Assert.True (truck.enabled && d.backrod.animation.IsPlaying ("rodAnim"));
		Assert.True (d.rigidbody.isKinematic);
		// At 21 frames (2.1 s) the body is released but the next bay is still hidden; one more
		// frame (2.2 s in total) shows it with its arrow and plays the rod back.
		Host.Frames (21);
		Assert.False (d.rigidbody.isKinematic);
		Assert.False (d.parking22.activeSelf);
		Host.Frames (1);
		Assert.True (d.parking22.activeSelf && d.arrow2.activeSelf);
		Assert.True (d.backrod.animation.IsPlaying ("rodAnimBack"));
		Assert.Equal (0, raycastTruck.counter);
		Host.NoErrors ();
	}

	[Fact]
	public void LastBayEndsTheLevelWithCashOnce ()
	{
		// Cash starts at 0, so the 100 shown and stored afterwards is this level's payment alone.
		PlayerPrefs.SetInt ("Cash", 0);
		Build (3);
		Enter (d.parking55);
		// The success dialog appears between 0.9 s and 1.1 s after the last bay is entered.
		Host.Frames (9);
		Assert.False (Camera.main.GetComponent<GameDialogs> ().success.activeSelf);
		Host.Frames (2);
		Assert.True (Camera.main.GetComponent<GameDialogs> ().success.activeSelf);
		Assert.Equal ("100", d.tmCash.text);
		Assert.Equal (0, Time.timeScale);
		// Time scale is restored by hand and the same bay entered again: the dialog pauses time
		// once more, but the stored cash stays 100, so the reward is paid once.
		Time.timeScale = 1;
		Enter (d.parking55);
		Host.Frames (11);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Host.NoErrors ();
	}

	[Fact]
	public void Level4FreezesAndTurnsTheCameraWhileLoading ()
	{
		// Rotation is frozen beforehand so the test can see the bay add FreezePosition and later
		// remove it. The lookcam targets are the machine, two icons and the rod, in that order.
		Build (4, () => {
			d.rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			var cam = Camera.main.gameObject.AddComponent<lookcam> ();
			targets = new[] { d.transform, d.hukIcon.transform, d.hukIcon2.transform, d.backrod.transform };
			cam.target = targets [0];
			cam.target1 = targets [1];
			cam.target2 = targets [2];
			cam.target3 = targets [3];
		});
		var cam = Camera.main.GetComponent<lookcam> ();
		Enter (d.parking);
		Assert.Equal (RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation, d.rigidbody.constraints);
		// The camera reaches the first icon within 0.2 s, the position freeze lifts by 2.2 s, and
		// the camera is on the second icon by 2.4 s. By then the mud has grown to 7.3 on each
		// axis.
		Host.Frames (2);
		Assert.Same (targets [1], cam.target);
		Host.Frames (20);
		Assert.Equal (RigidbodyConstraints.FreezeRotation, d.rigidbody.constraints);
		Host.Frames (2);
		Assert.Same (targets [2], cam.target);
		Assert.Equal ("(7.3, 7.3, 7.3)", truck.truckmud.transform.localScale.ToString ());

		// A later bay, found by name, shows the second icon and keeps the bay count at 1; one
		// frame later the camera turns to the rod.
		Enter (GameObject.Find ("Parking6"));
		Assert.True (d.hukIcon2.activeSelf);
		Assert.Equal (1, Detection2.parkingcounter);
		Host.Frames (1);
		Assert.Same (targets [3], cam.target);
		Host.NoErrors ();
	}

	[Fact]
	public void MudLoading ()
	{
		Build (3);
		// Enabling the truck directly starts loading without a bay. The static counter is 10 after
		// 5 frames and 42 after 21, two per frame in both cases, while the progress reads 23 % and
		// the mud scale is still 1.
		truck.enabled = true;
		Host.Frames (5);
		Assert.Equal (10, raycastTruck.counter);
		Assert.Equal ("23 %", truck.tmprogress.text);
		Assert.Equal ("(1.0, 1.0, 1.0)", truck.truckmud.transform.localScale.ToString ());
		// By 21 frames in total the truck has switched itself off.
		Host.Frames (16);
		Assert.Equal (42, raycastTruck.counter);
		Assert.False (truck.enabled);
		Host.NoErrors ();
	}

	[Fact]
	public void ACubeUnderBothRaysCountsOnceAndTheMudFollowsTheStage ()
	{
		GameObject cube = null;
		Build (4, () => {
			// A thin cube just under the rod at (500, 11, 0) lies under both rays; a count of 1
			// after two frames shows it is counted only once.
			cube = Scenes.Make ("pCube2", 500, 10.97f, 0);
			cube.transform.localScale = new Vector3 (3, 0.04f, 1);
			cube.AddComponent<BoxCollider> ();
			cube.AddComponent<Renderer> ();
		});
		d.backrod.transform.position = new Vector3 (500, 11, 0);
		// A bay count of 2 makes truckmud2 the active mud, at a scale of 1.3.
		Detection2.parkingcounter = 2;
		truck.enabled = true;
		Host.Frames (2);
		Assert.Equal (1, raycastTruck.counter);
		Assert.Same (truck.trexdifuse1, cube.renderer.material.mainTexture);
		Assert.Same (truck.truckmud2, truck.truckmud);
		Assert.Equal ("(1.3, 1.3, 1.3)", truck.truckmud2.transform.localScale.ToString ());
	}

	[Fact]
	public void MudBoxes ()
	{
		// A raycastTruck1 rod above two mud boxes placed 10 apart. Each box plays its fill only
		// when the rod is over it and the bay count equals the box's number.
		GameObject rod = null;
		var boxes = new GameObject[2];
		Host.Load (3, () => {
			rod = Scenes.Make ("rod", 0, 5, 0);
			rod.AddComponent<raycastTruck1> ();
			for (int i = 0; i < 2; i++) {
				boxes [i] = Scenes.Make ("mudbox" + (i + 1), 10 * i, 2, 0);
				boxes [i].AddComponent<BoxCollider> ();
				boxes [i].AddComponent<Animation> ().clip = new AnimationClip { name = "fill" };
			}
		});
		Detection2.parkingcounter = 0;
		Host.Frames (1);
		Assert.False (boxes [0].animation.isPlaying);
		Detection2.parkingcounter = 1;
		Host.Frames (1);
		Assert.True (boxes [0].animation.IsPlaying ("fill"));
		// Once stopped, box one's animation is not restarted by a further frame, even though the
		// count is still 1.
		boxes [0].animation.Stop ();
		Host.Frames (1);
		Assert.False (boxes [0].animation.isPlaying);
		rod.transform.position = new Vector3 (10, 5, 0);
		Host.Frames (1);
		Assert.False (boxes [1].animation.isPlaying);
		Detection2.parkingcounter = 2;
		Host.Frames (1);
		Assert.True (boxes [1].animation.isPlaying);
	}
}
