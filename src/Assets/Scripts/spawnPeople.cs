/*
 * Spawns one passenger clone at a random loc entry and detects pickup. When the car comes within 2
 * units of the clone on both axes, the clone is destroyed, abroad becomes true and spawned resets.
 * carController clears abroad on drop-off, which lets the next clone spawn. clonePos is static for
 * tujuanController.
 */
using UnityEngine;

public class spawnPeople : MonoBehaviour {

	// Use this for initialization
	public GameObject orang;
	public int spawned;
	public Vector3[] loc;
	private GameObject clone;
	public GameObject Car;
	public string loctext;
	private bool isClone;
	private float clonex;
	private float cloney;
	public static Vector3 clonePos;
	public bool abroad;
	public float ForwardStep = 0.5f;
	void Start () {
		clone = orang;
		abroad = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (spawned == 0&&abroad==false) {
			spawned++;
			isClone = true;
			spawn ();
			isClone = false;
		}
		if (check ()) 
		{
			// Find matches by name, and Instantiate names each copy after its source plus
			// "(Clone)".
			Destroy(GameObject.Find ("orang(Clone)"));
			abroad = true;
			spawned = 0;
			loctext = "";
			PlayerPrefs.SetString ("fromto", loctext);

		}
	}
	void spawn(){
		int randompos = Random.Range (0, 3);
		clone = (GameObject)Instantiate (orang, loc [randompos], Quaternion.identity);
		clonex = clone.transform.position.x;
		cloney = clone.transform.position.y;
		clonePos = new Vector3 (clonex, cloney, 1f);
		PlayerPrefs.SetString ("fromto", loctext);
	}
	bool check(){
		if (isClone == false) {
		if (Mathf.Abs (clonex - Car.transform.position.x) < 2) {
				if (Mathf.Abs (cloney - Car.transform.position.y) < 2) {
					return true;
				}
			}
			return false;
		} else {
			return false;
		}
	}

}
