/*
 * Runs the fare loop with spawnPeople. Once that script's abroad flag is set and the car reaches
 * destnow, 4000 is added to the stored score, abroad is cleared so a new passenger can spawn, and
 * a new destination is drawn. destnow is static so tujuanController can aim at it, and the sprite
 * follows the "mobil" index chosen in buyingCar.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
public class carController : MonoBehaviour {
	public int score;
	public GameObject person;
	private spawnPeople peopleScript;
	public GameObject Car;
	public string loctext;
	public GameObject gears;
	private gearController gearScript;
	public static Vector3 destnow;
	public int destpoint;
	public Vector3[] dest;
	public Sprite[] mobil;
	public Vector3 destcheckk;
	public bool checkk;
	// Use this for initialization
	void Start () {
		Advertisement.Show ();
		score = 0;
		// The int overload of Random.Range excludes 3, so only dest[0] to dest[2] are used and
		// dest needs at least three entries.
		destpoint = Random.Range (0, 3);
		destnow = new Vector3 (dest [destpoint].x, dest [destpoint].y, 0f);
		peopleScript = person.GetComponent<spawnPeople> ();
		gearScript = gears.GetComponent<gearController> ();
		Analytics.Transaction ("12345abcde", 0.99m, "USD", null, null);
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<SpriteRenderer> ().sprite = mobil [PlayerPrefs.GetInt("mobil")];
		if (check ()) 
		{
			score = PlayerPrefs.GetInt ("score") + 4000;
			PlayerPrefs.SetInt ("score", score);
			peopleScript.abroad = false;

		}
	}
	bool check(){
		checkk = peopleScript.abroad;
		if (peopleScript.abroad == true) {
			// Arrival means within 2 units on x and 1 unit on y.
			if (Mathf.Abs (Car.transform.position.x - destnow.x) < 2) {
				if (Mathf.Abs (Car.transform.position.y - destnow.y) < 1) {
					destpoint = Random.Range (0, 3);
					destnow = new Vector3 (dest [destpoint].x, dest [destpoint].y, 0f);
					return true;
				}
			}
			return false;
		} else {
			return false;
		}
	}
}
