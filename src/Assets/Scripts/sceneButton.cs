using UnityEngine;

public class sceneButton : MonoBehaviour {

	// Use this for initialization
	public int scene;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads the scene by build index when pressed.
	/// </summary>
	void OnMouseDown () {
		Application.LoadLevel(scene);
	}
}
