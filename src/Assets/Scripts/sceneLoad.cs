using UnityEngine;

public class sceneLoad : MonoBehaviour {

	// Use this for initialization
	public int scene;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Requests the load from the first frame, so this scene only passes through.
		Application.LoadLevel(scene);
	}
}
