using UnityEngine;

public class movingCamera : MonoBehaviour {

	// Use this for initialization
	public GameObject camera;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the target's x, y and z rotation but keeps its own z, so the view depth never
		// changes.
		transform.position = new Vector3 (camera.transform.position.x,camera.transform.position.y, transform.position.z);
		transform.rotation = Quaternion.Euler (0f, 0f, camera.transform.rotation.eulerAngles.z);
	}
}
