/*
 * Ring pickup for one level. Each ring starts its own count at 0, so every Player touch sets
 * score.scoretext to 10 and destroys that ring.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2_ring : MonoBehaviour {
	private int level2score;
    private Text guitext;


	void Start () {
			level2score = 0;
	}


	void Update () {



	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {


			
			level2score = level2score + 10;
			Destroy (gameObject);
			score.scoretext = level2score;
			if (guitext != null) guitext.text = score.scoretext.ToString ();
		}
	}
}
