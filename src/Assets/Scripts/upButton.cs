using UnityEngine;

public class upButton : MonoBehaviour {

	public GameObject car;
	public float speed;
	private int diceklik;
	private float x;
	private float r;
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
		r = car.transform.rotation.eulerAngles.z;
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
			x= r-90;
			x %= 360;
			if(x<0){
				x+=360;
			}
			x= Mathf.PI*x/180;
			if(gearScript.gear==false){
				car.transform.position = new Vector3 (car.transform.position.x + (Mathf.Cos (x) * speed), 
													car.transform.position.y + (Mathf.Sin (x) * speed), 0);
			}else{
				car.transform.position = new Vector3 (car.transform.position.x - (Mathf.Cos (x) * speed),
													car.transform.position.y - (Mathf.Sin (x) * speed), 0);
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
