/*
 * Drives the truck stage of the loading sequence: trigger contacts with tagged colliders freeze
 * the truck, raise the rod and rewrite the shared "target" and "arrow" PlayerPrefs keys that the
 * car scripts here also set. Start unpauses audio and resets the target to the truck.
 */
using UnityEngine;

public class TruckDetect : MonoBehaviour {

	public GameObject car1;
	public GameObject car1ontruck;
	public GameObject truckrod;
	public AudioClip crashsound;
	public GameObject backpart;
	public GameObject car2drive;
	public GameObject car2ontruck;
	public AudioClip bgmusic;
	public GameObject audioobj;
	// Use this for initialization
	void Start () {
		AudioListener.pause=false;
		PlayerPrefs.SetString("target","truck");

	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame rather than once.
		audioobj.audio.playOnAwake=true;
		audioobj.audio.loop=true;

	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="carpick")
		{
			truckrod.SetActive(true);
			backpart.rigidbody.isKinematic=true;
			PlayerPrefs.SetString("target","car1");
			car1.rigidbody.isKinematic=false;
		    gameObject.rigidbody.isKinematic=true;
		}

		if(other.gameObject.tag=="exit")
		{
			truckrod.SetActive(true);
			PlayerPrefs.SetString("arrow","car1parkpoint");
			PlayerPrefs.SetString("target","car1drive");
			backpart.rigidbody.isKinematic=true;
			gameObject.rigidbody.isKinematic=true;
			car2ontruck.SetActive(false);
			car2drive.SetActive(true);

		}

	}

}
