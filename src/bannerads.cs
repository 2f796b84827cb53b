using UnityEngine;

/// <summary>
/// Has no behaviour, so attaching it changes nothing in the scene.
/// </summary>
public class bannerads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
