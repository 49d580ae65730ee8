/*
 * Fades the renderer in and out, then deactivates the object: alpha rises by 0.1 every 0.05
 * seconds up to maxOpa, back flips the direction, and when alpha returns to zero the GameObject is
 * switched off.
 */
using UnityEngine;

public class opacity : MonoBehaviour {

	// Use this for initialization
	public float maxOpa;
	public float timer;
	private float opa;
	private bool back;
	void Start () {
		timer = 0.05f;
		opa = 0;
		back = false;
		GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0 && opa < maxOpa && !back) {
			opa += 0.1f;
			GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, opa);
			timer = 0.05f;
		}
		if(timer <= 0 && opa > 0 && back){
			opa -= 0.1f;
			GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, opa);
			timer = 0.05f;
		}
		if(opa >= maxOpa){
			back = true;
		}
		if(opa <= 0 && back){
			back = false;
			gameObject.SetActive (false);
		}
	}
}
