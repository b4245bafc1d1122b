using UnityEngine;

public class MainMenu : MonoBehaviour {

	void Start () {

		// Removes the large top-right panel the loading screen shows.
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.ShownativeaddsmallBottomLeft ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
