// Plays stage 1 once, doing the engine's part: it builds each scene's objects in code, runs frames,
// sends the jeep's trigger messages and presses the buttons, and prints what the game shows.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Runs the menu's first frame so its Start is done before level1 is pressed; any level
        // load destroys every object of the scene, this menu included.
        carSpawnPosition menu = BuildStageMenu();
        menu.level1();
        Console.WriteLine("Loaded: " + Application.loadedLevelName);

        // The Coins scene, set up for stage 1.
        GameObject jeep = new GameObject("Jeep") { tag = "Player" };
        // This collider, on the Player-tagged jeep, is what each OnTriggerEnter receives.
        Collider jeepCollider = jeep.AddComponent<Collider>();
        jeep.AddComponent<RCCCarControllerV2>().steeringWheelControl = true;
        GameObject[] jeeps = { jeep };
        new GameObject("CarControl").AddComponent<CarControl>().Cars = jeeps;
        new GameObject("GameOAds").AddComponent<GameOAds>();

        startline start = new GameObject("StartLine").AddComponent<startline>();
        start.timetext = new GameObject("TimeText").AddComponent<Text>();
        start.gameOver123 = Panel("GameOver");

        GameObject ringParent = new GameObject("RingParent");
        for (int i = 1; i <= 3; i++)
        {
            GameObject ring = new GameObject("Ring" + i);
            ring.transform.position = new Vector3(0, 0, 100 * i);
            ring.transform.SetParent(ringParent.transform);
            ring.AddComponent<ring_collidar>();
        }

        arrowMovement arrow = new GameObject("Arrow").AddComponent<arrowMovement>();
        arrow.RingParent = ringParent;
        arrow.score_text = new GameObject("ScoreText").AddComponent<Text>();

        LevelComplete finish = new GameObject("Finish").AddComponent<LevelComplete>();
        finish.Jeeps = jeeps;
        finish.gameComplete = Panel("LevelComplete");
        finish.gamefailed = Panel("LevelFailed");

        GamePause pause = new GameObject("GamePause").AddComponent<GamePause>();
        pause.Jeeps = jeeps;
        pause.gamePausePanel = Panel("Pause");
        // The same game-over panel object as the start line's.
        pause.gameOverPanel = start.gameOver123;

        // Runs Start on the behaviours built above, then Update, and moves scaled time on by 0.02
        // s.
        PlayerLoop.Frame(0.02f);
        start.gameObject.SendMessage("OnTriggerEnter", jeepCollider);
        Console.WriteLine("Crossed the start line, timer: " + start.timetext.text);

        for (int i = 0; i < 3; i++)
        {
            for (int second = 0; second < 10; second++)
            {
                // Ten scaled seconds pass between rings at time scale 1.
                PlayerLoop.Frame(1f);
            }
            // Index 0 is the earliest-added ring still under the parent; a destroyed ring leaves
            // it through SetParent(null), which moves the next one to index 0.
            ringParent.transform.GetChild(0).gameObject.SendMessage("OnTriggerEnter", jeepCollider);
            // Lets Update refresh the timer and score texts before they are printed.
            PlayerLoop.Frame(0.02f);
            Console.WriteLine("Ring passed, timer: " + start.timetext.text + ", " + arrow.score_text.text);
        }

        finish.gameObject.SendMessage("OnTriggerEnter", jeepCollider);
        string shown = finish.gameComplete.activeSelf ? "LevelComplete" : finish.gamefailed.activeSelf ? "LevelFailed" : "none";
        // GetInt gives 0 for a key never set.
        Console.WriteLine("At the finish, panel: " + shown + ", LEVEL1 = " + PlayerPrefs.GetInt("LEVEL1"));

        // levels_checks loads another level and destroys this scene; loading builds nothing, so
        // the menu is rebuilt here.
        pause.levels_checks();
        menu = BuildStageMenu();
        // levels_status[0] is Lock2, the stage 2 overlay.
        Console.WriteLine("Back at " + Application.loadedLevelName + ", stage 2 lock: " + (menu.levels_status[0].activeSelf ? "shown" : "gone"));
    }

    /// <summary>
    /// The stage menu with the lock overlays of stages 2 to 8, after its first frame.
    /// </summary>
    static carSpawnPosition BuildStageMenu()
    {
        carSpawnPosition menu = new GameObject("StageMenu").AddComponent<carSpawnPosition>();
        menu.levels_status = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            // Index i holds the lock of stage i + 2: 0 is Lock2, 6 is Lock8.
            menu.levels_status[i] = new GameObject("Lock" + (i + 2));
        }
        PlayerLoop.Frame(0.02f);
        return menu;
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        // Hidden at first, so activeSelf later shows whether the game showed it.
        panel.SetActive(false);
        return panel;
    }
}
