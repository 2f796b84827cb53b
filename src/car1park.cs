/*
 * When the first car reaches its "car1point" spot, shows it on the truck, frees car two and
 * retargets to it.
 */
using UnityEngine;

public class car1park : MonoBehaviour {

	public GameObject car2;
	public GameObject car1ontruck;
	


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="car1point")
		{
			PlayerPrefs.SetString("target","car2");
			car1ontruck.SetActive(true);
			car2.rigidbody.isKinematic=false;
			gameObject.SetActive(false);
		
		}


	}
}
