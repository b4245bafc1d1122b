using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is a level 4 ring. Each ring keeps its own count, so the score it writes is always 10.
/// </summary>
public class leve4_ring : MonoBehaviour {
	private int level4score;
	private Text guitext;


	// Use this for initialization
	void Start () {
			level4score = 0;
	}

	
	// Update is called once per frame
	void Update () {



	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {



			level4score = level4score + 10;
			Destroy (gameObject);
			// The static score is overwritten, not added to.
			score.scoretext = level4score;
		}
	}
}
