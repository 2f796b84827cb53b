/*
 * Ends the level when the driven second car reaches the "car1park" trigger: it unfreezes the
 * truck, marks the car parked and shows the completion screen.
 */
using UnityEngine;

public class car2drive : MonoBehaviour {

	public GameObject car2onpark;
	public GameObject truck;
	public GameObject backpark;
	public GameObject exitpoint;
	public GameObject levelcompleteGUI;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="car1park")
		{
			truck.rigidbody.isKinematic=false;
			backpark.rigidbody.isKinematic=false;
			PlayerPrefs.SetString("target","truck");
			car2onpark.SetActive(true);
			exitpoint.SetActive(false);
			// Zero time scale halts scaled time until something resets it.
			Time.timeScale=0;
			AudioListener.pause=true;
			levelcompleteGUI.SetActive(true);
			gameObject.SetActive(false);

		}
		
	}
}
