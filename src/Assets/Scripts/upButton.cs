/*
 * While the button is held (OnMouseDown sets diceklik to 1 and OnMouseUp clears it), this steers
 * the car with the gyroscope axis chosen by car_gyro.gyroo. It also moves the car speed units per
 * frame along its heading, and gearController's gear flag picks the direction.
 */
using UnityEngine;

public class upButton : MonoBehaviour {

	public GameObject car;
	public float speed;
	private int diceklik;
	private float angle;
	private float heading;
	private float y;
	public bool dicekelik;
	public GameObject gears;
	private gearController gearScript;
	// Use this for initialization
	void Start () {
		gearScript = gears.GetComponent<gearController> ();
		Input.gyro.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		heading = car.transform.rotation.eulerAngles.z;
		if (diceklik == 1) {
			if (car_gyro.gyroo == 1) {
				car.transform.Rotate (0, 0, -Input.gyro.rotationRateUnbiased.z);
			}
			if (car_gyro.gyroo == 2) {
				car.transform.Rotate (0, 0, -Input.gyro.rotationRateUnbiased.y);
			}
			if (car_gyro.gyroo == 3) {
				car.transform.Rotate (0, 0, -Input.gyro.rotationRateUnbiased.x);
			}
			dicekelik = true;
			// The heading minus 90 is wrapped into 0 to 360 and converted to radians; a heading of
			// 90 gives 0, so the car moves along x.
			angle= heading-90;
			angle %= 360;
			if(angle<0){
				angle+=360;
			}
			angle= Mathf.PI*angle/180;
			if(gearScript.gear==false){
				car.transform.position = new Vector3 (car.transform.position.x + (Mathf.Cos (angle) * speed), 
													car.transform.position.y + (Mathf.Sin (angle) * speed), 0);
			}else{
				car.transform.position = new Vector3 (car.transform.position.x - (Mathf.Cos (angle) * speed),
													car.transform.position.y - (Mathf.Sin (angle) * speed), 0);
			}
		} else {
			dicekelik = false;
		}
	}
	void OnMouseDown(){
		diceklik = 1;
		

	}
	void OnMouseUp(){
		diceklik = 0;
	}


}
