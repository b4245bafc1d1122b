/*
 * Counts down a free-ride round whose length grows with how often the round has been started.
 * Start reads the persisted "freer" counter, picks the starting seconds from it and stores the
 * counter plus one, so later loads move up the tiers. Update subtracts frame time and shows the
 * rounded seconds. After time runs out it turns off steeringWheelControl on the jeep, sets the
 * unlock flag if arrow_2.free_collect is high enough, and shows the game-over panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class free_count : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject jeep;
    int get_playState, get_ring;
    public Text text;
    private float timeLeft = 60;

    bool once;

    void Start()
    {
        once = false;

        get_playState = PlayerPrefs.GetInt("freer");

        // Example: a counter of 5 gives 100 seconds, 13 gives 150 and 15 or more 180. Values of 0
        // or 1 fall to the 60-second default.
        if (get_playState > 1 && get_playState <= 3)
        {
            timeLeft = 80;
        }
        else if (get_playState >= 4 && get_playState <= 7)
        {
            print("state");
            print(get_playState);
            timeLeft = 100;
        }
        else if (get_playState >= 8 && get_playState <= 11)
        {
            print("state");
            print(get_playState);
            timeLeft = 120;
        }
        else if (get_playState >= 12 && get_playState <= 14)
        {
            print("state");
            print(get_playState);
            timeLeft = 150;
        }
        else if (get_playState >= 15)
        {
            print("state");
            print(get_playState);
            timeLeft = 180;
        }
        else
        {
            timeLeft = 60;
        }
        PlayerPrefs.SetInt("freer", PlayerPrefs.GetInt("freer") + 1);
    }

    void Update()
    {
        timeLeft -= Time.deltaTime;
        text.text = "Time Left: " + Mathf.Round(timeLeft);

        // No flag guards this branch, so every frame after timeLeft drops below zero repeats all
        // of these steps.
        if (timeLeft < 0)
        {
            Time.timeScale = 1;
            get_ring = arrow_2.free_collect; 
            jeep.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            // The free car unlocks from 10 rings on. This flag is what the garage checks for car 2.
            if (get_ring >= 10)
            {
                PlayerPrefs.SetInt ("free_car_clear", 1);
            }
            gameOverPanel.gameObject.SetActive(true);
        }
    }
}
