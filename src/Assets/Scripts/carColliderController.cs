using UnityEngine;

public class carColliderController : MonoBehaviour {

	public float speed;
	public float max;
	public float nabrak;
	public GameObject winBox;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs every physics step while the contact lasts, so a long scrape against a "mobil" costs
	/// one point per step.
	/// </summary>
	void OnCollisionStay2D(Collision2D coll){
		if (coll.gameObject.tag == "mobil") 
		{
			PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") - 1);

		}
	}
}
