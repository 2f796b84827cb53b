/*
 * Reads the saved progress once in Start and, every frame, deactivates level objects by that
 * value.
 */
using UnityEngine;

public class levelselectionmanager : MonoBehaviour {

	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;

	int levelreached;
	void Start () {
	
		// GetInt yields 0 when the key is absent, and 0 hides nothing.
		levelreached=PlayerPrefs.GetInt("savedlevel");

	}
	
	// Update is called once per frame
	void Update () {
	
		if(levelreached==0)
		{


		}

		// Example: 3 hides level2 and level3, while 1 and 2 both hide only level2.
		if(levelreached==1)
		{
			level2.SetActive(false);
		}

		if(levelreached==2)
		{
			level2.SetActive(false);
		}

		if(levelreached==3)
		{
			level2.SetActive(false);
			level3.SetActive(false);
		}
		
		if(levelreached==4)
		{
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
		}
		
		if(levelreached==5)
		{
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
		}


	}
}
