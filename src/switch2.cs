/*
 * Toggles wheel steering for every jeep in Jeeps, keeping the state in the persisted "flags" key.
 * Start sets it to 1, so the first press turns steeringWheelControl off on all jeeps and the next
 * press turns it back on.
 */
using UnityEngine;

public class switch2 : MonoBehaviour {
	public GameObject[] Jeeps;
	public static int wheelState;
	void Start () {
		PlayerPrefs.SetInt ("flags" ,1);
	}

	void Update () {
		
	}
	public void steerbutton() {
		
		wheelState= PlayerPrefs.GetInt ("flags");
		if (wheelState == 1) {
			for (int i = 0; i < Jeeps.Length; i++) {
				Jeeps [i].GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			}
			PlayerPrefs.SetInt ("flags" ,0);
		} else {
			for (int i = 0; i < Jeeps.Length; i++) {
				Jeeps [i].GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
			}
			PlayerPrefs.SetInt ("flags" ,1);
		}
	}
}
