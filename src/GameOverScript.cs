/*
 * On start, rearranges native ads: removes the small top-right one, then shows a large top-left
 * and two small bottom-corner ads.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {

	void Start () {
	
		AdsManager.Instance.DestroyNativeSmallTopRight();
		AdsManager.Instance.ShownativeaddLargeTopLeft ();
		AdsManager.Instance.ShownativeaddsmallBottomRight();
		AdsManager.Instance.ShownativeaddsmallBottomLeft ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
