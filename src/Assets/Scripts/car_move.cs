/*
 * Slides the object left by 0.1 per frame after start_play reports a click, and sets car_finish
 * once x is below -4.5, which start_play polls to load the next scene.
 */
using UnityEngine;

public class car_move : MonoBehaviour {
	public bool car_finish;
	public GameObject start_driving;
	private start_play startScript;

	// Use this for initialization
	void Start () {
		car_finish = false;
		startScript = start_driving.GetComponent<start_play>();
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.x < -4.5f) {
			car_finish = true;
		}
		if (startScript.start_clicked == true) {
			transform.position = new Vector3 (transform.position.x - 0.1f, transform.position.y, transform.position.z);
		}
	}
}
