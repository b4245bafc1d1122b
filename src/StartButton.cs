/*
 * On start, removes the large top-left and both small bottom-corner native ads, then shows small
 * native ads at bottom centre and top centre.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {

	void Start () {

		AdsManager.Instance.DestroyNativeLargeTopLeft();
		AdsManager.Instance.DestroyNativeSmallBottomRight();
		AdsManager.Instance.DestroyNativeSmallBottomLeft();

		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
		AdsManager.Instance.ShownativeaddsmallTopCentre ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
