/*
 * Hands control from the truck to the car once this object's trigger meets a "PickCar" collider.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarPointDetection : MonoBehaviour
{	
	public GameObject car;
	public GameObject truckcam;
	public GameObject carcam;
	// Use this for initialization
	void Start ()
	{
	car.rigidbody.isKinematic=true;

	}
	
	
	void Update ()
	{
	
	}
	void OnTriggerEnter (Collider other)
	{
	if(other.gameObject.tag=="PickCar")
		{
			// Freezes this body and frees the car that Start froze.
			gameObject.rigidbody.isKinematic=true;
			car.rigidbody.isKinematic=false;
		    truckcam.SetActive(false);
			carcam.SetActive(true);
		}

	}

}
