using UnityEngine;

public class gearController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public bool gear = true;
	// Update is called once per frame
	void Update () {

		// gambar2 shows while gear is true. upButton then moves the car opposite its heading.
		if (gear) {
			GetComponent<SpriteRenderer> ().sprite = gambar2;
		} else {
			GetComponent<SpriteRenderer> ().sprite = gambar1;
		}
	
	}
	void OnMouseDown(){
		gear = !gear;
	}
	public Sprite gambar1;
	public Sprite gambar2;
}
