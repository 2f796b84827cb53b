/*
 * Level menu buttons: each levelbtn method stores its level number as a string under
 * "leveltoload", then loads the "loading" scene. Start clears the audio pause that car2drive sets
 * at level end.
 */
using UnityEngine;

public class level_click : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		AudioListener.pause=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void levelbtn1()
	{
		PlayerPrefs.SetString("leveltoload","1");
		Application.LoadLevel("loading");
	
	}
	public void levelbtn2()
	{
		PlayerPrefs.SetString("leveltoload","2");
		Application.LoadLevel("loading");
		
	}
	public void levelbtn3()
	{
		PlayerPrefs.SetString("leveltoload","3");
		Application.LoadLevel("loading");
		
	}
	public void levelbtn4()
	{
		PlayerPrefs.SetString("leveltoload","4");
		Application.LoadLevel("loading");
		
	}
	public void levelbtn5()
	{
		PlayerPrefs.SetString("leveltoload","5");
		Application.LoadLevel("loading");
		
	}

}
