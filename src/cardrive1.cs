/*
 * At the "car2park" trigger, swaps the truck-mounted second car for its drivable copy and sets the
 * arrow and target to that car's parking spot.
 */
using UnityEngine;

public class cardrive1 : MonoBehaviour {

	public GameObject caronpark;
	public GameObject car2drive;
	public GameObject car2ontruck;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="car2park")
		{
			PlayerPrefs.SetString("arrow","car2parkpoint");
			PlayerPrefs.SetString("target","car2drive");
			car2ontruck.SetActive(false);
			car2drive.SetActive(true);
		    caronpark.SetActive(true);
			gameObject.SetActive(false);

		}
	}
}
