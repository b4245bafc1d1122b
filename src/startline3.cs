/*
 * Starts a countdown when a Player-tagged collider first enters the trigger. With
 * LevelManager.level_play at 3, it takes 59, 70 or 90 seconds from the "StartTime3" counter and
 * increments that counter. Otherwise it keeps the 59 set in Start. DecreaseTime then ticks once a
 * second.
 */
using UnityEngine;
using UnityEngine.UI;

public class startline3 : MonoBehaviour {
	public Text timetext;
	public Text gameover;
	public float time;
	int get_playState;
	public GameObject gameOver123;

    public static bool OnlyOnce = true;

	void Start () {
        OnlyOnce = true;
        timetext.text = string.Empty;
        time = 59;
	}


	void Update () {


        	}

	void OnTriggerEnter(Collider col){
        if (col.gameObject.tag == "Player" && OnlyOnce)
        {
            // Level 4
            if (LevelManager.level_play == 3)
            {
                get_playState = PlayerPrefs.GetInt("StartTime3");

                if (get_playState > 1 && get_playState <= 3)
                {
                    time = 70;
                }

                else if (get_playState >= 4)
                {
                    time = 90;
                }
                else
                {
                    time = 59;
                }
                PlayerPrefs.SetInt("StartTime3", PlayerPrefs.GetInt("StartTime3") + 1);   // for increment of time
            }
            timetext.text = time.ToString();
            InvokeRepeating("DecreaseTime", 0.5F, 1f);
            OnlyOnce = false;
        } 
    }

	/// <summary>
	/// From 59, the first tick shows 58 in green. 30 is still green because that test comes first,
	/// 29 to 10 are yellow, and 9 to 1 are red. At 0 the game pauses, CarControl.Instance.Button
	/// runs and the game-over object appears.
	/// </summary>
	void DecreaseTime() {


		time--;
		timetext.text = time.ToString();
		if (time > 60) {
			timetext.color = Color.white;
		} 
		else if (time >= 30 && time <= 60) {
			timetext.color = Color.green;
		} 
		else if (time >= 10 && time <= 30) {
			timetext.color = Color.yellow;
		} 
		else if (time > 0 && time <= 10) {
			timetext.color = Color.red;
		}
		else if (time == 0) {
			Time.timeScale = 0;
            CarControl.Instance.Button();
            gameOver123.gameObject.SetActive (true);
		}
	}
}
