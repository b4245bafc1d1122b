/*
 * Judges the end of a level when a Player-tagged collider enters this trigger. It turns off
 * steering-wheel control on every listed jeep, then compares the ring count from
 * arrowMovement.collect with an exact target for the level number from LevelManager.level_play. A
 * match shows the gameComplete panel and stores a LEVELn flag of 1 in PlayerPrefs; otherwise it
 * shows the gamefailed panel, requests an ad through GameOAds.Instance and clears
 * GameOAds.once_ads. Only levels 1 to 8 have targets; on any other level nothing happens beyond
 * the steering change.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    public GameObject gameComplete;
    public GameObject[] Jeeps;
    public GameObject gamefailed;

    /// <summary>
    /// Snapshots of the shared counters, taken once per trigger entry and only read within it.
    /// </summary>
    int get_ring;
    int get_level;
    void Start()
    {

    }
    void Update()
    {

    }
    /// <summary>
    /// Other tags are ignored, so non-player objects passing through do nothing.
    /// </summary>
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            // Each Jeeps entry must be assigned and have an RCCCarControllerV2, or the lookup
            // throws before any result is shown.
            for (int i = 0; i < Jeeps.Length; i++)
            {
                Jeeps[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            }
            get_ring = arrowMovement.collect;
            get_level = LevelManager.level_play;
            // The blocks are separate ifs, but get_level holds one value, so at most one runs.
            // Targets: level 1 needs 3 rings, 2 needs 4, 3 needs 3, 4 needs 4, 5 needs 4, 6 needs
            // 5, 7 needs 6, 8 needs 7.
            if (get_level == 1)
            {
                // Exact match only: with 2 or 4 rings on level 1 the failure branch runs.
                if (get_ring == 3)
                {
                    print("if");
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    // Marks level 1 under key LEVEL1; the later levels use LEVEL2 to LEVEL8 the
                    // same way.
                    PlayerPrefs.SetInt("LEVEL1", 1);
                   
                }

                else
                {
                    Time.timeScale = 1;
                    GameOAds.Instance.gameOverAds();
                    gamefailed.gameObject.SetActive(true);
                    // Cleared after each failure ad; GameOAds.Start sets it back to true.
                    GameOAds.once_ads = false;
                }
            }

            if (get_level == 2)
            {
                // Level 2 needs four rings, so finishing with three, which passes level 1, counts
                // as a failure here.
                if (get_ring == 4)
                {
                    print("if");
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("LEVEL2", 1);
                }

                else
                {
                    GameOAds.Instance.gameOverAds();
                    Time.timeScale = 1;
                    gamefailed.gameObject.SetActive(true);
                    GameOAds.once_ads = false;
                   
                }
            }

            if (get_level == 3)
            {
                if (get_ring == 3)
                {
                    print("if");
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("LEVEL3", 1);
                }
                else
                {
                    Time.timeScale = 1;
                    GameOAds.Instance.gameOverAds();
                    gamefailed.gameObject.SetActive(true);
                    GameOAds.once_ads = false;
                }
            }

            if (get_level == 4)
            {
                if (get_ring == 4)
                {
                    print("if");
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("LEVEL4", 1);
                }

                else
                {
                    Time.timeScale = 1;
                    GameOAds.Instance.gameOverAds();
                    gamefailed.gameObject.SetActive(true);
                    GameOAds.once_ads = false;
                }
            }
            if (get_level == 5)
            {
                if (get_ring == 4)
                {
                    print("if");
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("LEVEL5", 1);
                }
                else
                {
                    GameOAds.Instance.gameOverAds();
                    gamefailed.gameObject.SetActive(true);
                    GameOAds.once_ads = false;
                }
            }

            if (get_level == 6)
            {
                if (get_ring == 5)
                {
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("LEVEL6", 1);
                }
                else
                {
                    Time.timeScale = 1;
                    GameOAds.Instance.gameOverAds();
                    gamefailed.gameObject.SetActive(true);
                    GameOAds.once_ads = false;
                }
            }
            if (get_level == 7)
            {
                if (get_ring == 6)
                {
                    print("if");
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("LEVEL7", 1);

                }

                else
                {
                    GameOAds.Instance.gameOverAds();
                    gamefailed.gameObject.SetActive(true);
                    GameOAds.once_ads = false;
                }
            }
            if (get_level == 8)
            {
                // Level 8 has the highest target: seven rings, checked for an exact match like the
                // others.
                if (get_ring == 7)
                {
                    print("if");
                    Time.timeScale = 1;
                    gameComplete.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("LEVEL8", 1);

                }

                else
                {
                    Time.timeScale = 1;
                    GameOAds.Instance.gameOverAds();
                    gamefailed.gameObject.SetActive(true);
                    GameOAds.once_ads = false;
                }
            }
           
        }
    }
   
}
