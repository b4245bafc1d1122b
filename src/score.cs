using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows the static score, which ring scripts set.
/// </summary>
public class score : MonoBehaviour {
	public Text score1;
	public static int scoretext;


    void Start () {

}
	// Update is called once per frame
	void Update () {

		// This refreshes every frame, so rings only need to set scoretext.
		score1.text = "Score:" + scoretext.ToString ();
	
           
	}
}
