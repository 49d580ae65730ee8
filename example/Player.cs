// The Unity player's part, and no more: there are no scene files, so it builds each level's objects from the
// game's scripts, runs frames as the engine does, feeds a player's input, loads the level that the scripts ask
// for, and prints one line for each thing that happens.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The current level, the objects already started, the last line printed per label and the level's
/// watch are all static, so one game runs at a time and tests share them.
/// </summary>
public static class Player {
	public static int level;
	static HashSet<GameObject> started = new HashSet<GameObject> ();
	/// <summary>
	/// Last printed text per label, kept across levels: Say prints a label only when its text
	/// changes, so coming back to the shop with the same money prints no new money line.
	/// </summary>
	static Dictionary<string, string> seen = new Dictionary<string, string> ();
	static System.Action watch;

	/// <summary>
	/// Replays one whole session from the splash to quit, through the same Load, Click and Run
	/// calls that the tests use.
	/// </summary>
	static void Main () {
		Load (0);
		Click ("shop");
		Click ("car1", 25);
		Click ("back");
		Click ("start", 50);
		Click ("up", 36);
		Click ("gear");
		Click ("up", 36);
		for (int i = 0; i < 3; i++)
			Click ("gyro");
		Input.gyro.rotationRateUnbiased = new Vector3 (0, 0, 45);
		Click ("up", 2);
		Run (20);
		// No physics runs here, so the finish trigger's exit is sent by hand with the taxi's
		// collider, and one more frame lets the game and the watch react.
		GameObject.Find ("finish").SendMessage ("OnTriggerExit2D", GameObject.Find ("taxi").GetComponent<Collider2D> ());
		Run (1);
		Click ("back");
		Click ("shop");
		Click ("car1");
		Click ("car2");
		Click ("car1");
		Click ("back");
		Click ("start", 50);
		Click ("back");
		Click ("exit");
	}

	public static void Load (int index) {
		// Clears the scene, inactive objects included; the found array is a copy, so Destroy
		// taking objects out of the scene list does not disturb the loop.
		foreach (var o in Object.FindObjectsOfType<GameObject> (true))
			Object.Destroy (o);
		started.Clear ();
		// Each frame counts as a tenth of a second, so Run (20) is two seconds of game time.
		Time.deltaTime = 0.1f;
		// Both are set so that Run sees no pending change until a script calls LoadLevel.
		Application.loadedLevel = level = index;
		Say ("level", index);
		// Index 0 to 3 picks the splash, menu, game or shop builder, which makes the level's
		// objects and returns its watch; any other index throws.
		watch = new System.Func<System.Action>[] { Splash, Menu, Game, Shop }[index] ();
		Run (1);
	}

	// Frames as the engine runs them: Start once for each active object before its first Update.
	// A level runs its first frame as it loads, before any input.
	public static void Run (int frames) {
		for (int i = 0; i < frames; i++) {
			// A snapshot of the active objects: an object made or activated during this frame gets
			// its Start and Update on the next one.
			var objects = Object.FindObjectsOfType<GameObject> ();
			foreach (var o in objects)
				if (started.Add (o))
					o.SendMessage ("Start");
			foreach (var o in objects)
				if (o.activeSelf)
					o.SendMessage ("Update");
			watch ();
			// LoadLevel only sets loadedLevel; the switch happens here, after the whole frame, and
			// Load runs the new level's first frame itself, so Load (0) can end in the menu, and
			// any frames left go on in the new level.
			if (Application.loadedLevel != level)
				Load (Application.loadedLevel);
		}
	}

	// The mouse down on an object, frames while it is held, then the mouse up.
	public static void Click (string name, int frames = 1) {
		// Find skips inactive objects, so clicking a missing or hidden name throws a
		// NullReferenceException.
		var o = GameObject.Find (name);
		o.SendMessage ("OnMouseDown");
		Run (frames);
		o.SendMessage ("OnMouseUp");
	}

	static void Say (string what, object value) {
		// Compares text forms; the first call for a label always prints, because value + "" is
		// never null.
		if (seen.GetValueOrDefault (what) == value + "")
			return;
		seen[what] = value + "";
		System.Console.WriteLine (what + ": " + value);
	}

	static GameObject Make (string name, float x = 0, float y = 0) {
		var o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	static Sprite Blank (string name) => new Sprite { name = name };

	static TextMesh Text<T> (string name) where T : Component, new () {
		var o = Make (name);
		o.AddComponent<T> ();
		return o.AddComponent<TextMesh> ();
	}

	static System.Action Splash () {
		Make ("splash").AddComponent<sceneLoad> ().scene = 1;
		return () => { };
	}

	static System.Action Menu () {
		var start = Make ("start").AddComponent<start_play> ();
		var car = Make ("introCar").AddComponent<car_move> ();
		start.sceneLoad = 2;
		start.car_point = car.gameObject;
		car.start_driving = start.gameObject;
		Make ("shop").AddComponent<sceneButton> ().scene = 3;
		Make ("exit").AddComponent<exit_game> ();
		return () => {
			// The intro car counts as gone once its x is below -4.5.
			if (start.start_clicked)
				Say ("intro car", car.transform.position.x < -4.5f ? "gone" : "driving off");
			if (Application.quitRequested)
				Say ("quit", "asked");
		};
	}

	static System.Action Game () {
		var taxi = Make ("taxi");
		var sprite = taxi.AddComponent<SpriteRenderer> ();
		var car = taxi.AddComponent<carController> ();
		taxi.AddComponent<carColliderController> ();
		taxi.AddComponent<Collider2D> ();
		var orang = Make ("orang");
		orang.AddComponent<People> ();
		Object.Destroy (orang); // a prefab: kept out of the scene
		var people = Make ("people").AddComponent<spawnPeople> ();
		people.orang = orang;
		people.Car = taxi;
		people.loctext = "to the station";
		people.loc = new[] { new Vector3 (1, 5, 0), new Vector3 (-1, 6, 0), new Vector3 (0, 7, 0) };
		var gear = Make ("gear");
		var gearSprite = gear.AddComponent<SpriteRenderer> ();
		var gears = gear.AddComponent<gearController> ();
		gears.gambar1 = Blank ("reverse");
		gears.gambar2 = Blank ("forward");
		car.person = people.gameObject;
		car.Car = taxi;
		car.gears = gear;
		car.dest = new[] { new Vector3 (1, 13, 0), new Vector3 (-1, 14, 0), new Vector3 (0, 15, 0) };
		car.mobil = new[] { Blank ("car0"), Blank ("car1"), Blank ("car2") };
		var up = Make ("up").AddComponent<upButton> ();
		up.car = taxi;
		up.speed = 0.5f;
		up.gears = gear;
		Make ("gyro").AddComponent<car_gyro> ();
		var particle = Make ("particle");
		particle.AddComponent<particleController> ();
		var arrow = Make ("arrow").AddComponent<tujuanController> ();
		arrow.car = taxi;
		arrow.person = people.gameObject;
		arrow.particle = particle;
		var money = Text<scoreController> ("money");
		var text = Text<textTujuan> ("text");
		var camera = Make ("camera");
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<movingCamera> ().camera = taxi;
		// The tank starts at x 4 and drives between waypoints at -4 and 4, through the taxi's
		// start at the origin.
		var tank = Make ("tank", 4);
		tank.tag = "mobil";
		tank.AddComponent<tankController> ().wayPointList = new[] { Make ("wp0", -4).transform, Make ("wp1", 4).transform };
		var win = Make ("win");
		win.SetActive (false);
		Make ("finish").AddComponent<gameController> ().winBox = win;
		Make ("back").AddComponent<sceneButton> ().scene = 1;
		return () => {
			var p = taxi.transform.position;
			// No physics: a collision is sent on every frame that the tank is within one unit of
			// the taxi on both axes.
			if (Mathf.Abs (tank.transform.position.x - p.x) < 1 && Mathf.Abs (tank.transform.position.y - p.y) < 1)
				taxi.SendMessage ("OnCollisionStay2D", new Collision2D { gameObject = tank });
			Say ("taxi sprite", sprite.sprite.name);
			Say ("gear", gearSprite.sprite.name);
			Say ("gyro axis", car_gyro.gyroo);
			// The waiting passenger is the clone of orang; with none in the scene the passenger
			// counts as aboard.
			Say ("passenger", GameObject.Find ("orang(Clone)")?.transform.position.ToString () ?? "aboard");
			Say ("destination text", text.text);
			Say ("destination", carController.destnow);
			Say ("destination marker", particle.activeSelf ? "shown at " + particle.transform.position : "hidden");
			Say ("money", money.text);
			if (!up.dicekelik)
				Say ("taxi stopped", "at " + p + " heading " + taxi.transform.rotation.eulerAngles.z.ToString ("F0")
					+ ", camera at " + camera.transform.position + ", arrow heading " + arrow.transform.rotation.eulerAngles.z.ToString ("F0"));
			if (win.activeSelf)
				Say ("win", "shown");
		};
	}

	static System.Action Shop () {
		var nomoney = Make ("nomoney");
		nomoney.AddComponent<SpriteRenderer> ();
		nomoney.AddComponent<opacity> ().maxOpa = 1;
		nomoney.SetActive (false);
		var cars = new List<buyingCar> ();
		for (int i = 1; i <= 2; i++) {
			var car = Make ("car" + i, 2 * i);
			car.AddComponent<SpriteRenderer> ();
			var buying = car.AddComponent<buyingCar> ();
			buying.index = i;
			buying.kotak = Make ("kotak" + i, 2 * i);
			buying.nomoney = nomoney;
			cars.Add (buying);
		}
		var money = Text<scoreController> ("money");
		Make ("back").AddComponent<sceneButton> ().scene = 1;
		return () => {
			Say ("money", money.text);
			Say ("no money popup", nomoney.activeSelf ? "shown" : "hidden");
			// Full alpha counts as owned, since the shop draws unowned cars at 0.5.
			foreach (var car in cars)
				Say (car.gameObject.name, (car.GetComponent<Renderer> ().material.color.a == 1 ? "owned" : "for sale") + (car.kotak.activeSelf ? ", selected" : ""));
		};
	}
}
