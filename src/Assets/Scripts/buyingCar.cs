/*
 * Shows one buyable car slot whose state lives in PlayerPrefs: "shop"+index marks it owned,
 * "mobil" holds the selected index, and "score" pays for it. Each frame it redraws its alpha and
 * the kotak marker from those keys, and a click selects it, buys it or activates nomoney.
 */
using UnityEngine;

public class buyingCar : MonoBehaviour {

	// Use this for initialization
	public int index;
	public GameObject kotak;
	public GameObject nomoney;
	void Start () {
		kotak.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("shop" + index.ToString ()) == 1) {
			GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
		} else {
			GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 0.5f);
		}
		if (PlayerPrefs.GetInt ("mobil") == index) 
		{
			kotak.SetActive (true);
		} else 
		{
			kotak.SetActive (false);
		}
	}

	void OnMouseDown(){
		if (PlayerPrefs.GetInt ("shop" + index.ToString ()) == 1) {
			PlayerPrefs.SetInt ("mobil", index);
		} else if (PlayerPrefs.GetInt ("score") > 1000) {
			PlayerPrefs.SetInt ("shop" + index.ToString (), 1);
			PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") - 1000);
			PlayerPrefs.SetInt ("mobil", index);
		} else 
		{
			nomoney.SetActive (true);
		}
	}
}
