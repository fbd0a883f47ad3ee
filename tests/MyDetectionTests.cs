/*
 * Runs MyDetection's demolition chain: bays, boxes whose entry drops a building, a crane lever,
 * and the timed finale. Build fills every public GameObject field by reflection with an object of
 * the field's name carrying a collider, animation and rigidbody. It gives every AnimationClip
 * field a clip of the same name, so the script finds what it expects without a real level. Only
 * the boxtohide objects, parking, arrow1 and crane start active.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class MyDetectionTests
{
	static MyDetection m;

	/// <summary>A demolition level: every spot, box, building and arrow of the chain, named as the chain looks them up.</summary>
	static void Build (int level)
	{
		Host.Load (level, () => {
			Scenes.LevelUI (100);
			var machine = Scenes.Make ("excavator", 0, 1, 60, "excavatorr");
			machine.AddComponent<Rigidbody> ();
			machine.AddComponent<AudioSource> ();
			m = machine.AddComponent<MyDetection> ();
			// DeclaredOnly keeps fields inherited from MonoBehaviour out of the loop.
			foreach (var f in typeof (MyDetection).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				if (f.FieldType == typeof (AnimationClip))
					f.SetValue (m, new AnimationClip { name = f.Name });
				if (f.FieldType != typeof (GameObject))
					continue;
				var o = Scenes.Make (f.Name);
				o.AddComponent<BoxCollider> ();
				o.AddComponent<Animation> ();
				o.AddComponent<Rigidbody> ();
				o.SetActive (f.Name.StartsWith ("boxtohide") || f.Name == "parking" || f.Name == "arrow1" || f.Name == "crane");
				f.SetValue (m, o);
			}
			// The four bay objects get a capital first letter, so parking2 becomes Parking2.
			foreach (var spot in new[] { m.parking, m.parking2, m.parking3, m.parking4 })
				spot.name = "P" + spot.name.Substring (1);
			m.UIcamera = Camera.main;
			// The lever sits at (-20, 0), the point the crane test clicks.
			m.joy.transform.position = new Vector3 (-20, 0, 10);
			m.joy.AddComponent<SpriteRenderer> ();
			m.joyForward = new Sprite ();
			m.joyReverse = new Sprite ();
			m.forceValue = 10;
			// The second bay's reference point: entering parking2 moves the machine here, at its
			// own height of 1, and turns it to face +x.
			m.parkingRef2.transform.position = new Vector3 (5, 0, 7);
			m.parkingRef2.transform.rotation = Quaternion.Euler (0, 90, 0);
		});
		Host.Frames (1);
	}

	static void Enter (string name)
	{
		// Fetches the field by name and passes its collider to the trigger handler, as a real
		// entry would.
		m.SendMessage ("OnTriggerEnter", (typeof (MyDetection).GetField (name).GetValue (m) as GameObject).collider);
	}

	[Fact]
	public void CraneLever ()
	{
		Build (2);
		m.joy.SetActive (true);
		// After 0.9 s the first building is falling at 10 units a second.
		Host.Frames (9);
		Assert.Equal (-10, m.g1.rigidbody.velocity.y, 3);
		// Each click on the lever toggles its sprite and switches the inner pipe between down and
		// up.
		Host.Click (-20, 0);
		Assert.Same (m.joyReverse, m.joy.GetComponent<SpriteRenderer> ().sprite);
		Assert.True (m.craneinnerpipe.animation.IsPlaying ("down"));
		Host.Click (-20, 0);
		Assert.Same (m.joyForward, m.joy.GetComponent<SpriteRenderer> ().sprite);
		Assert.True (m.craneinnerpipe.animation.IsPlaying ("up"));
		Host.NoErrors ();
	}

	[Fact]
	public void DemolitionChains ()
	{
		Build (2);
		// The first box after the first bay starts the first building's fall and opens the second
		// bay.
		Enter ("parking");
		Enter ("boxtohide");
		Assert.True (m.g1.activeSelf);
		Assert.True (m.g1.animation.IsPlaying ("fallbuilding"));
		Assert.False (m.boxtohide.activeSelf || m.joy.activeSelf);
		Assert.True (m.parking2.activeSelf && m.arrow2.activeSelf);

		// The second bay places the machine at its reference point and keeps it kinematic for up
		// to 1.1 s.
		Enter ("parking2");
		Assert.Equal ("(5.0, 1.0, 7.0)", m.transform.position.ToString ());
		Assert.Equal (1, m.transform.forward.x, 4);
		Assert.False (m.parking2.activeSelf || m.arrow2.activeSelf);
		Assert.True (m.joy.activeSelf && m.rigidbody.isKinematic);
		Host.Frames (11);
		Assert.False (m.rigidbody.isKinematic);

		// After the fourth box, dust appears at 3.0–3.1 s, the drop plays by 4.1 s, and success
		// comes between 9.9 s and 10.2 s, stopping time and muting audio.
		foreach (var step in new[] { "boxtohide2", "parking3", "boxtohide3", "parking4", "boxtohide4" })
			Enter (step);
		Assert.True (m.g4.animation.IsPlaying ("fallbuilding4"));
		Host.Frames (29);
		Assert.False (m.dust.activeSelf);
		Host.Frames (2);
		Assert.True (m.dust.activeSelf && m.particalss.activeSelf);
		Host.Frames (10);
		Assert.True (m.groupToDrop.animation.IsPlaying ("Buildingdrop"));
		Host.Frames (57);
		Assert.False (Camera.main.GetComponent<GameDialogs> ().success.activeSelf);
		Host.Frames (4);
		Assert.True (Camera.main.GetComponent<GameDialogs> ().success.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Host.NoErrors ();
	}

	[Fact]
	public void NoSuccessOnceTimeIsOver ()
	{
		Build (3);
		// With time already over, the chain still reaches the dust but shows no success and leaves
		// time running, even 11 s later.
		TimeController.isTimeOver = true;
		Enter ("boxtohide4");
		Host.Frames (110);
		Assert.True (m.dust.activeSelf);
		Assert.False (Camera.main.GetComponent<GameDialogs> ().success.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void Level6MidpointHidesTheCraneAndTurnsTheCamera ()
	{
		// On level 6 the fourth box opens a fifth bay instead. The crane hides between 8.0 s and
		// 8.1 s and the camera turns to it, with no success.
		Build (6);
		var cam = Camera.main.gameObject.AddComponent<lookcam> ();
		cam.target = m.transform;
		cam.target1 = m.crane.transform;
		Enter ("boxtohide4");
		Assert.True (m.balde.activeSelf && m.parking5.activeSelf && m.arrow5.activeSelf);
		Host.Frames (79);
		Assert.True (m.crane.activeSelf);
		Host.Frames (2);
		Assert.False (m.crane.activeSelf);
		Assert.Same (m.crane.transform, cam.target);
		Assert.False (Camera.main.GetComponent<GameDialogs> ().success.activeSelf);
		Host.NoErrors ();
	}
}
