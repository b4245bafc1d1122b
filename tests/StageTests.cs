/*
 * Plays through the stage flow of the game by building scene objects, seeding PlayerPrefs,
 * stepping PlayerLoop frames and simulating contacts with Touch. State that outlives a single call
 * is shared through PlayerPrefs keys such as LEVELn, StartTime and freescore, the static
 * score.scoretext, AdsManager.Instance and the loaded level name. Each test sets that state before
 * it builds the menu or the objects it drives, because later frames read it back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests : SceneTest
{
    [Fact]
    public void ExamplePlaysStageOneFromTheMenuToTheFinish()
    {
        // Main writes its report to the console, so stdout is captured and then restored in
        // finally, even if Main throws.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.Main();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("At the finish, panel: LevelComplete, LEVEL1 = 1", output.ToString());
        Assert.Contains("stage 2 lock: gone", output.ToString());
    }

    [Fact]
    public void StageMenuUnlocksClearedStagesAndLoadsOnlyThose()
    {
        // The lock at index i hides once LEVEL(i+1) is 1, so clearing stages 1 and 3 hides indexes
        // 0 and 2 only.
        PlayerPrefs.SetInt("LEVEL1", 1);
        PlayerPrefs.SetInt("LEVEL3", 1);
        AdsManager.Instance.ShownativeaddsmallTopCentre();
        carSpawnPosition menu = StageMenu();
        Assert.Equal(new[] { false, true, false, true, true, true, true }, menu.levels_status.Select(l => l.activeSelf));

        PlayerPrefs.SetInt("LEVEL2", 1);
        // Locks are re-checked each frame, so setting LEVEL2 hides index 1 without building a new
        // menu.
        PlayerLoop.Frame(0.02f);
        Assert.False(menu.levels_status[1].activeSelf);

        PlayerPrefs.SetInt("LEVEL2", 0);
        // With LEVEL2 back at 0, level3 leads to the "Test" scene, while level2 loads "Coins" and
        // records 2 as the stage in play.
        menu.level3();
        Assert.Equal("Test", Application.loadedLevelName);
        menu.level2();
        Assert.Equal("Coins", Application.loadedLevelName);
        Assert.Equal(2, LevelManager.level_play);
        AssertPanels("SmallTopRight");

        AdsManager.Instance.ShownativeaddLargeTopLeft();
        // Returning to the main menu leaves three small native panels showing, even though a large
        // one was requested just before.
        menu.BackMain_return();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        AssertPanels("SmallTopRight", "SmallBottomRight", "SmallBottomLeft");
    }

    /// <summary>
    /// Stage 2 from the menu: the arrow takes RingParent2's rings, and the finish asks for four.
    /// </summary>
    [Fact]
    public void StagePlayCountsTheChosenStagesRingsAndJudgesTheFinish()
    {
        // Three passed rings falls short of the four that stage 2 needs, and four is enough, so
        // both finish outcomes are traced.
        foreach (int passed in new[] { 3, 4 })
        {
            PlayerPrefs.SetInt("LEVEL1", 1);
            StageMenu().level2();
            Collider jeep = Jeep();
            Make<GameOAds>();
            arrowMovement arrow = Make<arrowMovement>();
            arrow.RingParent = new GameObject("RingParent");
            Rings<ring_collidar>(arrow.RingParent, 2);
            arrow.RingParent2 = new GameObject("RingParent2");
            level2_ring[] rings = Rings<level2_ring>(arrow.RingParent2, 4);
            // Ring 0 lies along +x and ring 1 along +z, so the arrow's forward vector shows which
            // ring it is aiming at.
            rings[0].transform.position = new Vector3(100, 0, 0);
            rings[1].transform.position = new Vector3(0, 0, 100);
            arrow.score_text = Make<Text>();
            LevelComplete finish = Make<LevelComplete>();
            finish.Jeeps = new[] { jeep.gameObject };
            finish.gameComplete = Hidden("Complete");
            finish.gamefailed = Hidden("Failed");
            PlayerLoop.Frame(0.02f);

            Assert.Equal(rings.Select(r => r.gameObject), arrow.rings);
            Assert.Equal(1, arrow.transform.forward.x, 3);
            Touch(rings[0], jeep);
            Assert.False(rings[0]);
            // After ring 0 is taken, the arrow turns to ring 1 and the score reads 10.
            Frames(2, 0.02f);
            Assert.Equal("Score: 10", arrow.score_text.text);
            Assert.Equal(1, arrow.transform.forward.z, 3);

            for (int i = 1; i < passed; i++)
            {
                Touch(rings[i], jeep);
                PlayerLoop.Frame(0.02f);
            }
            // Each ring adds 10, so three rings read "Score: 30".
            Assert.Equal("Score: " + passed * 10, arrow.score_text.text);
            int ads = AdsManager.Instance.FullScreenAds;
            Touch(finish, jeep);

            Assert.False(Steering(jeep));
            Assert.Equal(passed == 4, finish.gameComplete.activeSelf);
            Assert.Equal(passed != 4, finish.gamefailed.activeSelf);
            Assert.Equal(passed == 4 ? 1 : 0, PlayerPrefs.GetInt("LEVEL2"));
            // Only a failed finish counts one more full-screen ad. A completed stage sets LEVEL2
            // to 1 instead.
            Assert.Equal(passed == 4 ? ads : ads + 1, AdsManager.Instance.FullScreenAds);
        }
    }

    [Fact]
    public void StartLineTimerCountsDownFromThePlayCountToGameOver()
    {
        // The play count chooses the time limit: 0 gives 59, 2 gives 70 and 4 gives 90.
        foreach ((int plays, string limit) in new[] { (0, "59"), (2, "70"), (4, "90") })
        {
            PlayerPrefs.SetInt("StartTime", plays);
            StageMenu().level1();
            startline start = Make<startline>();
            start.timetext = Make<Text>();
            start.gameOver123 = Hidden("GameOver");
            Collider jeep = Jeep();
            Make<CarControl>().Cars = new[] { jeep.gameObject };
            PlayerLoop.Frame(0.02f);

            Touch(start, jeep);
            // A second touch must neither restart the timer nor raise StartTime again, so
            // StartTime ends at plays + 1.
            Touch(start, jeep);
            Assert.Equal(limit, start.timetext.text);
            Assert.Equal(plays + 1, PlayerPrefs.GetInt("StartTime"));
            if (plays != 2)
            {
                continue;
            }

            // The display truncates the time left: 70 − 0.5 = 69.5 shows "69".
            PlayerLoop.Frame(0.5f);
            Assert.Equal(("69", Color.white), (start.timetext.text, start.timetext.color));
            Frames(10, 1);
            // At 10.5 s, 59.5 s remain, which shows "59" and turns the text green. Yellow starts
            // at 29 and red at 9.
            Assert.Equal(("59", Color.green), (start.timetext.text, start.timetext.color));
            Frames(30, 1);
            Assert.Equal(("29", Color.yellow), (start.timetext.text, start.timetext.color));
            Frames(20, 1);
            Assert.Equal(("9", Color.red), (start.timetext.text, start.timetext.color));
            Assert.True(Steering(jeep));
            // At 69.5 s the timer reaches "0", stops time, turns steering off and shows game over.
            // Further frames leave it at 0.
            Frames(9, 1);
            Assert.Equal("0", start.timetext.text);
            Assert.Equal(0, Time.timeScale);
            Assert.False(Steering(jeep));
            Assert.True(start.gameOver123.activeSelf);
            Frames(5, 1);
            Assert.Equal("0", start.timetext.text);
        }
    }

    [Fact]
    public void RingsScoreWhenThePlayerTouchesThem()
    {
        Collider jeep = Jeep();
        Collider other = new GameObject("Other").AddComponent<Collider>();
        score shown = Make<score>();
        shown.score1 = Make<Text>();
        GameObject parent = new GameObject("Rings");
        Component[] rings = { Rings<ring_collidar>(parent, 1)[0], Rings<level2_ring>(parent, 1)[0], Rings<level3_ring>(parent, 1)[0], Rings<leve4_ring>(parent, 1)[0] };
        PlayerLoop.Frame(0.02f);
        foreach (Component ring in rings)
        {
            // scoretext is static and shared, so it is reset before each ring type is checked on
            // its own.
            score.scoretext = 0;
            // A collider that is not the jeep must leave the ring in place.
            Touch(ring, other);
            Assert.True(ring);
            Touch(ring, jeep);
            Assert.False(ring);
            Assert.Equal(10, score.scoretext);
        }
        PlayerLoop.Frame(0.02f);
        // This display has no space after the colon, unlike the arrow's "Score: 10".
        Assert.Equal("Score:10", shown.score1.text);

        free_ring[] freeRings = Rings<free_ring>(parent, 2);
        GameObject mission = new GameObject("Mission");
        foreach (free_ring ring in freeRings)
        {
            ring.mission = mission;
        }
        // The seeded 50 is replaced, not added to: after two free rings both freescore and
        // scoretext read 20.
        PlayerPrefs.SetInt("freescore", 50);
        PlayerLoop.Frame(0.02f);
        Touch(freeRings[0], jeep);
        Touch(freeRings[1], jeep);
        Assert.Equal(20, PlayerPrefs.GetInt("freescore"));
        Assert.Equal(20, score.scoretext);
        Assert.False(mission.activeSelf);
        Assert.False(freeRings[1]);
    }
}
