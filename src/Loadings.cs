using UnityEngine;

public class Loadings : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Shows the full-screen advertisement before the panels; no panels are removed here.
		AdsManager.Instance.ShowHeyzappAmob ();

		AdsManager.Instance.ShownativeaddLargeTopLeft ();
		AdsManager.Instance.ShownativeaddLargeTopRight ();
		AdsManager.Instance.ShownativeaddsmallBottomRight ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
