using UnityEngine;

public class car_gyro : MonoBehaviour {
	public static int gyroo;
	public int gyrodebug;

	// Use this for initialization
	void Start () {
		gyroo = 1;
	}

	// Update is called once per frame
	void Update () {
		gyrodebug = gyroo;
	}

	/// <summary>
	/// Each release cycles the axis mode 1, 2, 3, then back to 1. upButton reads it to choose the
	/// steering axis.
	/// </summary>
	void OnMouseUp(){
		if (gyroo == 1) {
			gyroo = 2;
		} else if (gyroo == 2) {
			gyroo = 3;
		} else if (gyroo == 3) {
			gyroo = 1;
		}
	}
}
