using UnityEngine;

public class backntm : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Loads by scene name, so "mainmenu" must be in the build's scene list.
	/// </summary>
	public void back()
	{
		Application.LoadLevel("mainmenu");
	}
}
