/*
 * Moves the object around wayPointList in a loop. Each frame walk turns it toward the current
 * waypoint and moves it at most speed*deltaTime closer. On arrival it advances the index, wrapping
 * to 0 after the last point.
 */
using UnityEngine;

public class tankController : MonoBehaviour {

	// Use this for initialization

	public Transform[] wayPointList;
	public int currentWayPoint;
	private Transform targetWayPoint;
	public float speed = 4;
	void Start () {
		currentWayPoint = 0;
		targetWayPoint = wayPointList [currentWayPoint];

	}
	
	// Update is called once per frame
	void Update () {
		if (currentWayPoint >= wayPointList.Length) {
			currentWayPoint = 0;
		}
		walk ();
	}
	void walk(){

		Vector2 direction = targetWayPoint.position - transform.position;
		// Atan2 measures from +x, and subtracting 90 aims the up axis at the target; a point
		// straight above gives 90-90 = 0.
		float angle = Mathf.Atan2 (direction.y, direction.x) * Mathf.Rad2Deg - 90f;
		Quaternion q = Quaternion.AngleAxis (angle, Vector3.forward);
		float rotatedspeed = 25f;

		transform.rotation = Quaternion.Slerp (transform.rotation, q, Time.deltaTime * rotatedspeed);


		transform.position = Vector3.MoveTowards(transform.position,targetWayPoint.position, speed * Time.deltaTime); 
	

		// Exact equality holds because MoveTowards lands on the target once it is within one step.
		if (transform.position == targetWayPoint.position) {
			currentWayPoint++;
			if (currentWayPoint >= wayPointList.Length) {
				currentWayPoint = 0;
			}
			targetWayPoint = wayPointList [currentWayPoint];
		}
		
	}
}
