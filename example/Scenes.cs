using UnityEngine;

/// <summary>
/// The scenes as the engine would load them: objects with the names, tags, fields and box colliders
/// that the scripts look up. Art is left out. The camera sits at the origin and looks along +z, so a
/// button at (x, y, 10) is under the screen point (x, y).
/// </summary>
public static class Scenes
{
	public const int level = 3;

	public static void Register ()
	{
		Engine.AddScene (0, "mainmenu", () => MainMenu ());
		Engine.AddScene (1, "levelselection", () => LevelSelection ());
		Engine.AddScene (level, "level1", () => Level ());
	}

	public static GameObject Make (string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", GameObject parent = null)
	{
		var o = new GameObject (name) { tag = tag };
		o.transform.position = new Vector3 (x, y, z);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	public static GameObject Hidden (string name, GameObject parent = null)
	{
		var o = Make (name, parent: parent);
		o.SetActive (false);
		return o;
	}

	public static GameObject Button (string name, float x, float y, GameObject parent = null)
	{
		var o = Make (name, x, y, 10, parent: parent);
		o.AddComponent<BoxCollider> ();
		return o;
	}

	public static Camera MainCamera ()
	{
		return Make ("Main Camera", tag: "MainCamera").AddComponent<Camera> ();
	}

	public static mainmenu MainMenu ()
	{
		var menu = MainCamera ().gameObject.AddComponent<mainmenu> ();
		menu.play = Button ("play", 0, 0);
		menu.moreapps = Button ("moreapps", 20, 0);
		menu.fb = Button ("feedback", 40, 0);
		menu.exit = Button ("exit", 60, 0);
		return menu;
	}

	/// <summary>Six level buttons in a row, named after their scenes, each with its lock sprite.</summary>
	public static LevelSelection LevelSelection ()
	{
		var cam = MainCamera ().gameObject;
		cam.AddComponent<AudioSource> ();
		var selection = cam.AddComponent<LevelSelection> ();
		selection.lev = Make ("lev");
		selection.levels = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			selection.levels [i] = Button ("level" + (i + 1), i * 20, 0, selection.lev);
			selection.levels [i].GetComponent<BoxCollider> ().enabled = false;
			selection.levels [i].AddComponent<SpriteRenderer> ();
		}
		selection.backBtn = Button ("back", 0, 40);
		selection.left = Button ("left", 20, 40);
		selection.rite = Button ("rite", 40, 40);
		selection.secpart1 = Hidden ("secpart1");
		selection.secpart1.AddComponent<Animation> ().clip = new AnimationClip { name = "secpart" };
		selection.loading = Hidden ("loading");
		return selection;
	}

	/// <summary>
	/// The dialogs, timer, pause button and mission start that every level has; the vehicle pads sit
	/// in "vehiclecontrols", which the mission start shows.
	/// </summary>
	public static GameDialogs LevelUI (float levelTime)
	{
		var cam = MainCamera ();
		var dialogs = cam.gameObject.AddComponent<GameDialogs> ();
		var timer = cam.gameObject.AddComponent<TimeController> ();
		timer.levelTime = levelTime;
		timer.enabled = false;
		dialogs.success = Hidden ("success");
		dialogs.failed = Hidden ("failed");
		dialogs.timesup = Hidden ("timesup");
		dialogs.gameover = Hidden ("gameover");
		dialogs.paused = Hidden ("paused");
		dialogs.allBG = Hidden ("allBG");
		dialogs.loading = Hidden ("loading");
		dialogs.tmcash = Make ("cash").AddComponent<TextMesh> ();
		dialogs.joystickcontrols = Hidden ("gamecontrols");
		var pads = Hidden ("vehiclecontrols");
		dialogs.gearpad = Make ("gearpad", parent: pads);
		dialogs.breakpad = Button ("breakpad", -40, -40, pads);
		dialogs.racepad = Make ("racepad", parent: pads);
		var pause = Button ("pause", 100, 100, Make ("excavatorcontrollers"));
		pause.tag = "pause";
		pause.GetComponent<BoxCollider> ().enabled = false;

		var mission = Make ("mission").AddComponent<missionstartt> ();
		mission.missionsD = Hidden ("missiondialog");
		mission.startB = Button ("start", 0, 0, mission.missionsD);
		mission.gameC = dialogs.joystickcontrols;
		mission.gameV = pads;
		mission.cam = cam;
		return dialogs;
	}

	/// <summary>
	/// A bay level: the machine ("excavatorr", its arm "BullDozer"), the rod that loads mud
	/// ("backrod"), six bays "Parking" to "Parking6" with their references and arrows, the first
	/// bay open. Bay i stands at x = 30 i, z = 100.
	/// </summary>
	public static Detection2 Level ()
	{
		var dialogs = LevelUI (300);
		var machine = Make ("excavator", 0, 1, 60, "excavatorr");
		machine.AddComponent<Rigidbody> ();
		machine.AddComponent<AudioSource> ();
		machine.AddComponent<CarController> ();
		machine.AddComponent<Rotation> ().enabled = false;
		var d = machine.AddComponent<Detection2> ();
		Make ("arm", tag: "BullDozer", parent: machine).AddComponent<Rotation> ().enabled = false;
		d.gamecontrol = dialogs.joystickcontrols;
		d.tmCash = dialogs.tmcash;
		d.hukIcon = Hidden ("hook");
		d.hukIcon2 = Hidden ("hook2");

		var bays = new GameObject[6];
		var refs = new GameObject[6];
		var arrows = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			bays [i] = Make (i == 0 ? "Parking" : "Parking" + (i + 1), 30 * i, 0, 100);
			bays [i].AddComponent<BoxCollider> ();
			bays [i].SetActive (i == 0 || i == 5);
			refs [i] = Make ("parkingref" + (i + 1), 30 * i, 0, 100);
			refs [i].transform.rotation = Quaternion.Euler (0, 90, 0);
			arrows [i] = Make ("arrow" + (i + 1));
			arrows [i].SetActive (i == 0);
		}
		d.parking = bays [0];
		d.parking22 = bays [1];
		d.parking33 = bays [2];
		d.parking44 = bays [3];
		d.parking55 = bays [4];
		d.parkingRef = refs [0];
		d.parkingRef2 = refs [1];
		d.parkingRef3 = refs [2];
		d.parkingRef4 = refs [3];
		d.parkingRef5 = refs [4];
		d.parkingRef6 = refs [5];
		d.arrow1 = arrows [0];
		d.arrow2 = arrows [1];
		d.arrow3 = arrows [2];
		d.arrow4 = arrows [3];
		d.arrow5 = arrows [4];
		d.arrow6 = arrows [5];

		d.backrod = Make ("backrod", 0, 11, 100, "backrod");
		d.backrod.AddComponent<Animation> ();
		var truck = d.backrod.AddComponent<raycastTruck> ();
		truck.enabled = false;
		truck.frontoffSets = new Vector3 (-1, 0, 0);
		truck.frontoffSets2 = new Vector3 (1, 0, 0);
		truck.tmprogress = Make ("progress").AddComponent<TextMesh> ();
		truck.trexdifuse1 = new Texture { name = "mud" };
		truck.truckmud = Make ("truckmud");
		truck.truckmud2 = Make ("truckmud2");
		truck.truckmud3 = Make ("truckmud3");
		truck.truckmud4 = Make ("truckmud4");
		for (int i = 0; i < 4; i++)
			MudPile (30 * i, 100);
		return d;
	}

	/// <summary>42 mud cubes "pCube2" in two stacks under the rod's two rays, when the rod is over (x, 11, z).</summary>
	public static void MudPile (float x, float z)
	{
		for (int k = 0; k < 42; k++) {
			var cube = Make ("pCube2", x + (k % 2 == 0 ? -1 : 1), 10.9f - 0.1f * (k / 2), z);
			cube.transform.localScale = new Vector3 (1, 0.1f, 1);
			cube.AddComponent<BoxCollider> ();
			cube.AddComponent<Renderer> ();
		}
	}
}
