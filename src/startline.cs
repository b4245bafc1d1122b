/*
 * Starts the lap timer the first time a Player-tagged collider enters this trigger. When
 * LevelManager.level_play is 1, it picks the seconds from the persisted "StartTime" counter and
 * stores the counter plus one. Otherwise time keeps the value set on the component. DecreaseTime
 * then runs every second after a half-second delay, showing and coloring the count and ending the
 * round at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class startline : MonoBehaviour {
	public Text timetext;
	public Text gameover;
	public float time;
	int get_playState;
	public GameObject gameOver123;

    /// <summary>
    /// Static, so it is shared by every startline instance. Each Start sets it back to true, and
    /// the first trigger entry clears it.
    /// </summary>
    public static bool OnlyOnce = true;
    

    bool OnlyOnce2 = true;

	void Start () {
        OnlyOnce = true;
        timetext.text = string.Empty;
    }


	void Update () {


	}

	void OnTriggerEnter(Collider col){
        if (col.gameObject.tag == "Player" && OnlyOnce)
        {
            // level 2 (easy)
            if (LevelManager.level_play == 1)
            {
                get_playState = PlayerPrefs.GetInt("StartTime");

                if (get_playState > 1 && get_playState <= 3)
                {
                    time = 70;
                }

                else if (get_playState >= 4)
                {
                    print("state");
                    print(get_playState);
                    time = 90;
                }
                else
                {
                    time = 59;
                }
                PlayerPrefs.SetInt("StartTime", PlayerPrefs.GetInt("StartTime") + 1);   // for increment of time
            }
            timetext.text = time.ToString();
            InvokeRepeating("DecreaseTime", 0.5F, 1f);
            OnlyOnce = false;
        }
    }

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
