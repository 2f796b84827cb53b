/*
 * Clicking this UI element zeroes the rotation of whichever vehicle the PlayerPrefs key "target"
 * names, and Update re-reads that key each frame to choose among five assigned transforms.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class LevelReset : MonoBehaviour, IPointerClickHandler
{
    public Transform truck;
    public Transform car1;
    public Transform car2;
    public Transform car1drive;
    public Transform car2drive;
    Transform target;
  

    public void OnPointerClick(PointerEventData data)
    {
        // Only rotation is cleared; position is left as it is.
        target.transform.eulerAngles = new Vector3(0, 0, 0);
    }


    void Update() 
    {
        string targetName = PlayerPrefs.GetString("target");
        // Matches are exact and case-sensitive, and a name matching none of the five keeps the
        // previous target.
        if (targetName.Equals("truck"))
        {
            target = truck;
        }
        if (targetName.Equals("car1"))
        {
            target = car1;
        }
        if (targetName.Equals("car2"))
        {
            target = car2;
        }
        if (targetName.Equals("car1drive"))
        {
            target = car1drive;
        }
        if (targetName.Equals("car2drive"))
        {
            target = car2drive;
        }
    }
}
