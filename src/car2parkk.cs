/*
 * Loads car two onto the truck at the "car2point" trigger, then points the player at the exit with
 * the truck as target.
 */
using UnityEngine;

public class car2parkk : MonoBehaviour {

	public GameObject truck;
	public GameObject car2ontruck;
	public GameObject backpart;
	public GameObject parkpoint;
	public GameObject truckrod;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="car2point")
		{
			PlayerPrefs.SetString("target","truck");
			PlayerPrefs.SetString("arrow","exit");
			truckrod.SetActive(false);
			car2ontruck.SetActive(true);
			// Unfreezing truck and back part returns driving to them after the load.
			backpart.rigidbody.isKinematic=false;
			truck.rigidbody.isKinematic=false;
			parkpoint.SetActive(false);
		    gameObject.SetActive(false);

		}
		
	}
}
