using UnityEngine;

public class scoreController : MonoBehaviour {

	// Use this for initialization
	private TextMesh scoreText;
	void Start () {
		scoreText = GetComponent<TextMesh> ();
		// A missing key reads as 0. Writing 0 stores the key explicitly.
		if (PlayerPrefs.GetInt ("score") == 0) {
			PlayerPrefs.SetInt ("score", 0);
		}
		scoreText.text = "Money: " + PlayerPrefs.GetInt("score").ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn every frame so purchases, deliveries and collisions show at once.
		scoreText.text = "Money: " + PlayerPrefs.GetInt("score").ToString ();
	}
		
}
