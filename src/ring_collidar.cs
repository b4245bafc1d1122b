/*
 * Ring pickup where each ring holds a separate count starting at 0. When the Player touches it,
 * score.scoretext becomes 10 and the ring is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ring_collidar : MonoBehaviour {
	private int level1score;
    private Text guitext;
	int flag;


	void Start () {
        level1score = 0;
    }


    void Update () {

	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {

			
			level1score = level1score + 10;
			Destroy (gameObject);
			score.scoretext = level1score;
            if (guitext != null) guitext.text = score.scoretext.ToString();
		}
	}
}
