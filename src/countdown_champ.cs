using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Counts down a per-play time limit for the champion mode and opens the game-over panel once it
/// runs out.
/// </summary>
public class countdown_champ : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject jeep;
    int get_playState;
    public Text text;
    private float timeLeft = 50;

    bool once;

    void Start()
    {
        once = false;
        // Codes written in Start() will execute 
        // as the object gets initialized:-
        // This function is appropriate for code
        // that is not intended to execute repeatedly. 
        get_playState = PlayerPrefs.GetInt("champion");

        // The "champion" counter is read before this run adds to it, so a first play reads 0 and
        // gets 50 seconds. A third play reads 2 and gets 70; a fifth or later play reads 4 or more
        // and gets 90.
        if (get_playState > 1 && get_playState <= 3)
        {
            timeLeft = 70;
        }

        else if (get_playState >= 4 )
        {
            timeLeft = 90;
        }
        else
        {
            timeLeft = 50;
        }


        // This increment happens after the limit is chosen, so only later loads see it.
        PlayerPrefs.SetInt("champion", PlayerPrefs.GetInt("champion") + 1);
    }

    void Update()
    {
        timeLeft -= Time.deltaTime;
        text.text = "Time Left: " + Mathf.Round(timeLeft);
        if (timeLeft < 0 && !once)
        {
            once = true;
            GameOAds.Instance.gameOverAds();
            // This puts time back to normal speed before the panel is shown.
            Time.timeScale = 1;
            jeep.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            gameOverPanel.gameObject.SetActive(true);
        }
    }
}
