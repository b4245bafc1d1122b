/*
 * Ring pickup for the free round, with the total in the persisted "freescore" key. Each Player
 * touch adds 10, destroys the ring, copies the total into score.scoretext and hides the mission
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class free_ring : MonoBehaviour {
	private int freescore;
	private Text guitext;
	public GameObject mission;
	int flag;


	void Start () {
		// Every ring's Start writes 0 to the same key, so the total restarts when the scene loads.
		PlayerPrefs.SetInt ("freescore", 0);
	}


	void Update () {

	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {

			PlayerPrefs.SetInt ("freescore", PlayerPrefs.GetInt ("freescore") + 10);

			Destroy (gameObject);
			print (PlayerPrefs.GetInt ("freescore"));
			freescore = PlayerPrefs.GetInt ("freescore");
			score.scoretext = freescore;
			if (guitext != null) guitext.text = score.scoretext.ToString ();

			mission.gameObject.SetActive (false);
		}
	}
}
