using UnityEngine;

public class exit_game : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Quits on press. Application.Quit has no effect inside the editor.
	/// </summary>
	void OnMouseDown(){
		Application.Quit ();
	}
	void OnMouseUp(){
	}
}
