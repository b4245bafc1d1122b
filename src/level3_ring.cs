/*
 * Level ring pickup whose count lives in each ring and starts at 0. A Player touch therefore
 * always writes 10 to score.scoretext before the ring is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class level3_ring : MonoBehaviour {
	private int level3score;
    private Text guitext;


	void Start () {
			level3score = 0;
	}


	void Update () {



	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {


			level3score = level3score + 10;
			Destroy (gameObject);
			score.scoretext = level3score;
			if (guitext != null) guitext.text = score.scoretext.ToString ();
		}
	}
}
