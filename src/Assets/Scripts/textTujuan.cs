using UnityEngine;

public class textTujuan : MonoBehaviour {

	// Use this for initialization
	private TextMesh tujuan;
	void Start () {
		tujuan = GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Shows what spawnPeople stores under "fromto", which is emptied on pickup.
		tujuan.text = PlayerPrefs.GetString ("fromto");
	}
}
