/*
 * Steering toggle for one jeep. Start stores 1 under "flag", and each steerbutton call flips
 * steeringWheelControl, first to false, and stores the opposite flag.
 */
using UnityEngine;

public class switchbuttons : MonoBehaviour {
	public GameObject jeep;
	public static int wheelState;
	void Start () {
		PlayerPrefs.SetInt ("flag" ,1);
	}

	void Update () {
	
	}
	public void steerbutton() {
		wheelState= PlayerPrefs.GetInt ("flag");
		if (wheelState == 1) {
			jeep.GetComponent<RCCCarControllerV2> ().steeringWheelControl= false;
			PlayerPrefs.SetInt ("flag" ,0);
		} else {
			jeep.GetComponent<RCCCarControllerV2> ().steeringWheelControl= true;
			PlayerPrefs.SetInt ("flag" ,1);
		}
	}
}
