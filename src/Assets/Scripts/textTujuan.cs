using UnityEngine;

public class textTujuan : MonoBehaviour {

	// Use this for initialization
	private TextMesh tujuan;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
