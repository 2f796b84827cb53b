/*
 * Trigger handler for the truck in a pick-up-and-exit sequence: at "pickpoint" it freezes itself
 * and frees car1 with its camera, and at "exitpoint" it switches to the on-truck camera and frees
 * car2ontruck.
 */
using UnityEngine;

public class tracktercrash : MonoBehaviour {

	public GameObject car1;
	public GameObject car2ontruck;
	public GameObject car1cam;
	public GameObject car2cam;
	public GameObject truckcam;
	public GameObject truckrod;
	public AudioClip crashsound;
	public GameObject car1ontruckcam;




	// Use this for initialization
	void Start () {

		// Car1 stays frozen with its camera off until the pickpoint trigger.
		car1.rigidbody.isKinematic=true;
		car1cam.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="pickpoint")
		{
			truckrod.SetActive(true);
			gameObject.rigidbody.isKinematic=true;
			car1.rigidbody.isKinematic=false;
			car1cam.SetActive(true);

		}
		if(other.gameObject.tag=="exitpoint")
		{

			car1cam.SetActive(false);
			car2cam.SetActive(false);
			car1ontruckcam.SetActive(true);
			gameObject.rigidbody.isKinematic=true;
			car2ontruck.rigidbody.isKinematic=false;
			truckrod.SetActive(true);
		}

	}
}
