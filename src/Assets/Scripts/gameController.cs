using UnityEngine;

public class gameController : MonoBehaviour {

	private bool menang;
	public GameObject winBox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(menang){
			winBox.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Any collider leaving the trigger sets the win flag, and nothing clears it.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		menang = true;
	}
}
