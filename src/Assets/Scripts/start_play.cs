using UnityEngine;

public class start_play : MonoBehaviour {
	public int sceneLoad;
	public bool start_clicked;
	public GameObject car_point;
	private car_move carScript;

	// Use this for initialization
	void Start () {
		start_clicked = false;
		carScript = car_point.GetComponent<car_move>();
	}
	
	// Update is called once per frame
	void Update () {
		// When the car passes its end point, the configured scene loads.
		if (carScript.car_finish == true) {
			Application.LoadLevel (sceneLoad);
		}
	}
	/// <summary>
	/// A press starts the car_move slide, and nothing sets the flag back.
	/// </summary>
	void OnMouseDown(){
		start_clicked = true;
	}
	void OnMouseUp(){
	}
}
