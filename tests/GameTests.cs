/*
 * Drives the game through Player against the engine stubs: each test loads a level, clicks or runs
 * frames of 0.1 s, and checks objects, PlayerPrefs or the scripts' statics. xUnit builds a new
 * instance for every test, so the constructor clears saved prefs and the gyro rate before each
 * one; other statics, such as Application.quitRequested, stay as earlier tests left them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests run one at a time: the game keeps its state in statics and PlayerPrefs.
public class GameTests {
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Input.gyro.rotationRateUnbiased = new Vector3 (0, 0, 0);
	}

	static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();
	static Transform At (string name) => GameObject.Find (name).transform;

	[Fact]
	public void SplashLoadsTheMenu () {
		Player.Load (0);
		Assert.NotNull (GameObject.Find ("start"));
	}

	[Fact]
	public void StartDrivesTheIntroCarLeftThenLoadsTheGame () {
		Player.Load (1);
		var car = At ("introCar");
		Player.Run (3);
		Assert.Equal (0, car.position.x);
		Player.Click ("start", 40);
		// After the 40 held frames the car is at -4 but the level is still 1; the 10 frames after
		// that must bring level 2.
		Assert.Equal (-4, car.position.x, 3);
		Assert.Equal (1, Player.level);
		Player.Run (10);
		Assert.Equal (2, Player.level);
	}

	[Fact]
	public void SceneButtonLoadsItsLevel () {
		Player.Load (1);
		Player.Click ("shop");
		Assert.Equal (3, Player.level);
	}

	[Fact]
	public void ExitAsksToQuit () {
		Player.Load (1);
		Player.Click ("exit");
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void UpButtonDrivesByTheGearAndTurnsByTheSelectedGyroAxis () {
		Player.Load (2);
		var taxi = At ("taxi");
		Player.Click ("up", 4);
		Player.Run (3);
		// With up.speed 0.5, four held frames and three released ones must leave the taxi at y 2.
		Assert.Equal (2, taxi.position.y, 3);
		Player.Click ("gear");
		Player.Click ("gyro");
		Player.Click ("gyro");
		Input.gyro.rotationRateUnbiased = new Vector3 (90, 45, 0);
		Player.Click ("up");
		// In reverse one held frame goes back 0.5, from y 2 to 1.5, and with the gyro axis clicked
		// on twice, to 3, the turn must end at heading 270.
		Assert.Equal (1.5, taxi.position.y, 3);
		Assert.Equal (270, taxi.rotation.eulerAngles.z, 3);
		Input.gyro.rotationRateUnbiased = new Vector3 (0, 0, 0);
		Player.Click ("up");
		// Heading 270 turns the taxi's +y to +x, so one reverse step with no gyro rate takes x
		// from 0 to -0.5.
		Assert.Equal (-0.5, taxi.position.x, 3);
	}

	[Fact]
	public void GearFlipsAndSwapsItsPicture () {
		Player.Load (2);
		var gear = Get<gearController> ("gear");
		Assert.Same (gear.gambar2, Get<SpriteRenderer> ("gear").sprite);
		Player.Click ("gear");
		Assert.False (gear.gear);
		Assert.Same (gear.gambar1, Get<SpriteRenderer> ("gear").sprite);
	}

	[Fact]
	public void GyroAxisCyclesOnMouseUp () {
		Player.Load (2);
		var axes = new List<int> { car_gyro.gyroo };
		for (int i = 0; i < 3; i++) {
			Player.Click ("gyro");
			axes.Add (car_gyro.gyroo);
		}
		Assert.Equal (new[] { 1, 2, 3, 1 }, axes);
	}

	[Fact]
	public void PassengerWaitsAtALocAndBoardsWithinTwoUnits () {
		Player.Load (2);
		var people = Get<spawnPeople> ("people");
		var p = At ("orang(Clone)").position;
		Assert.Contains (p, people.loc);
		At ("taxi").position = new Vector3 (p.x, p.y - 2.1f, 0);
		Player.Run (1);
		// 2.1 units below the passenger is too far and 1.9 to the side is near enough; once
		// aboard, the clone leaves the scene.
		Assert.False (people.abroad);
		At ("taxi").position = new Vector3 (p.x + 1.9f, p.y, 0);
		Player.Run (1);
		Assert.True (people.abroad);
		Assert.Null (GameObject.Find ("orang(Clone)"));
	}

	[Fact]
	public void DeliveryPaysAndBringsANewPassenger () {
		var output = new System.IO.StringWriter ();
		System.Console.SetOut (output);
		PlayerPrefs.SetInt ("mobil", 2);
		PlayerPrefs.SetInt ("score", 1);
		Player.Load (2);
		// Console output is captured before Load, because the ad and the transaction are printed
		// while the level loads.
		Assert.Contains ("Advertisement.Show", output.ToString ());
		Assert.Contains ("Analytics.Transaction", output.ToString ());
		Assert.Same (Get<carController> ("taxi").mobil[2], Get<SpriteRenderer> ("taxi").sprite);
		Player.Click ("up", 36);
		// A saved score of 1 plus 4000 for the delivery gives 4001.
		Assert.Equal (4001, PlayerPrefs.GetInt ("score"));
		Assert.False (Get<spawnPeople> ("people").abroad);
		Assert.NotNull (GameObject.Find ("orang(Clone)"));
	}

	[Fact]
	public void ArrowTurnsToThePassengerThenToTheShownDestination () {
		Player.Load (2);
		var arrow = At ("arrow");
		var p = spawnPeople.clonePos;
		// The taxi starts at the origin, so the arrow's first heading is simply the angle of the
		// passenger's position.
		Assert.Equal (Mathf.Atan2 (p.y, p.x) * Mathf.Rad2Deg, arrow.rotation.eulerAngles.z, 0.01);
		Assert.Null (GameObject.Find ("particle"));
		Player.Click ("up", 12);
		var d = carController.destnow - At ("taxi").position;
		Assert.Equal (Mathf.Atan2 (d.y, d.x) * Mathf.Rad2Deg, arrow.rotation.eulerAngles.z, 0.01);
		Assert.Equal (carController.destnow, At ("particle").position);
	}

	[Fact]
	public void TouchingAMobilCostsOneMoneyAFrame () {
		Player.Load (2);
		Player.Run (19);
		// Load's frame and 19 more make 20, and -5 is one money per frame of contact with the
		// passing tank; untagged, it costs nothing over the next 20 frames.
		Assert.Equal (-5, PlayerPrefs.GetInt ("score"));
		GameObject.Find ("tank").tag = "Untagged";
		Player.Run (20);
		Assert.Equal (-5, PlayerPrefs.GetInt ("score"));
	}

	[Fact]
	public void MoneyShowsTheSavedScore () {
		PlayerPrefs.SetInt ("score", 1234);
		Player.Load (3);
		Assert.Equal ("Money: 1234", Get<TextMesh> ("money").text);
	}

	[Fact]
	public void CameraFollowsTheTaxiAndKeepsItsZ () {
		Player.Load (2);
		Input.gyro.rotationRateUnbiased = new Vector3 (0, 0, 30);
		Player.Click ("up", 2);
		var taxi = At ("taxi");
		// The camera copies the taxi's x and y but keeps the z of -10 it was built with.
		Assert.Equal (new Vector3 (taxi.position.x, taxi.position.y, -10), At ("camera").position);
		Assert.Equal (300, At ("camera").rotation.eulerAngles.z, 3);
	}

	[Fact]
	public void TankDrivesToEachWaypointFacingItAndStartsOver () {
		Player.Load (2);
		var tank = Get<tankController> ("tank");
		// Heading 90 turns +y to -x, toward wp0 at -4; 270 turns it to +x, toward wp1 at 4.
		Assert.Equal (90, tank.transform.rotation.eulerAngles.z, 3);
		Player.Run (24);
		Assert.Equal (1, tank.currentWayPoint);
		Assert.Equal (-2, tank.transform.position.x, 3);
		Assert.Equal (270, tank.transform.rotation.eulerAngles.z, 3);
		Player.Run (20);
		Assert.Equal (0, tank.currentWayPoint);
		Assert.Equal (90, tank.transform.rotation.eulerAngles.z, 3);
	}

	[Fact]
	public void WinBoxShowsAfterTheTriggerExit () {
		Player.Load (2);
		Player.Run (2);
		Assert.Null (GameObject.Find ("win"));
		GameObject.Find ("finish").SendMessage ("OnTriggerExit2D", Get<Collider2D> ("taxi"));
		Player.Run (1);
		Assert.NotNull (GameObject.Find ("win"));
	}

	[Fact]
	public void ShopBuysOverAThousandSelectsOwnedCarsAndMarksTheSelected () {
		Player.Load (3);
		var car1 = Get<Renderer> ("car1");
		Assert.Equal (0.5f, car1.material.color.a);
		PlayerPrefs.SetInt ("score", 1000);
		Player.Click ("car1");
		// A score of exactly 1000 is not enough, so the no money popup shows; 1001 buys the car
		// for 1000 and leaves 1.
		Assert.NotNull (GameObject.Find ("nomoney"));
		PlayerPrefs.SetInt ("score", 1001);
		Player.Click ("car1");
		Assert.Equal (1, PlayerPrefs.GetInt ("score"));
		Assert.Equal (1f, car1.material.color.a);
		Assert.NotNull (GameObject.Find ("kotak1"));
		PlayerPrefs.SetInt ("shop2", 1);
		// The shop2 pref marks car2 as owned, so clicking it selects it without paying and moves
		// the selection box away from kotak1.
		Player.Click ("car2");
		Assert.Equal (1, PlayerPrefs.GetInt ("score"));
		Assert.NotNull (GameObject.Find ("kotak2"));
		Assert.Null (GameObject.Find ("kotak1"));
	}

	[Fact]
	public void NoMoneyPopupFadesInAndOutThenHides () {
		Player.Load (3);
		Player.Click ("car1");
		var popup = GameObject.Find ("nomoney");
		var opacities = new List<float> ();
		// Capped at 50 frames, so a popup that never hides fails the assert instead of looping
		// forever.
		for (int i = 0; i < 50 && popup.activeSelf; i++) {
			opacities.Add (popup.GetComponent<Renderer> ().material.color.a);
			Player.Run (1);
		}
		Assert.False (popup.activeSelf);
		int top = opacities.IndexOf (opacities.Max ());
		Assert.Equal (1, opacities[top], 3);
		// Up to the peak each alpha is at least the one before, and from the peak on each is at
		// most the one before.
		Assert.Equal (opacities.Take (top).Order (), opacities.Take (top));
		Assert.Equal (opacities.Skip (top).OrderDescending (), opacities.Skip (top));
	}

	[Fact]
	public void DestinationTextShowsUntilThePassengerIsAboard () {
		Player.Load (2);
		Assert.Equal ("to the station", Get<TextMesh> ("text").text);
		Player.Click ("up", 12);
		Assert.Equal ("", Get<TextMesh> ("text").text);
	}
}
