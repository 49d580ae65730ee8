/*
 * Points this object from the car toward the current goal: the passenger's clonePos before pickup,
 * or carController.destnow once abroad is set. In the second case the particle object is also
 * shown at that destination.
 */
using UnityEngine;

public class tujuanController : MonoBehaviour {

	public GameObject car;
	private float sudut;
	public Vector3 Target;
	public float RotationSpeed;
	private Quaternion _lookRotation;
	private Vector3 _direction;
	public GameObject person;
	public GameObject particle;
	private spawnPeople peopleScript;
	void Start () {

		RotationSpeed = 10f;
		Target = new Vector3 (0,0,0);
		peopleScript = person.GetComponent<spawnPeople> ();
	}
	

	void Update () {
		Vector2 direction;
		if (peopleScript.abroad) {
			direction = carController.destnow - car.transform.position;
			particle.SetActive (true);
			particle.transform.position = carController.destnow;
		}
		else
		{
			particle.SetActive (false);
			direction = spawnPeople.clonePos - car.transform.position; 
		}
		sudut = Mathf.Atan2 (direction.y, direction.x) * Mathf.Rad2Deg;
		_lookRotation = Quaternion.AngleAxis (sudut, Vector3.forward);
		// Slerp by deltaTime*10 covers only part of the turn each frame, so the pointer eases
		// toward its heading.
		transform.rotation = Quaternion.Slerp (transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);
	}
}
