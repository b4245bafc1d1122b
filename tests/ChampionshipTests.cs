/*
 * Builds the Championship scene from nothing for each play and checks two things. The seventh ring
 * passed shows the complete panel with one full-screen ad, on every play. The countdown's limit
 * grows with the saved "champion" play count and ends in game over, with steering off, time scale
 * back to 1 and a single ad.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChampionshipTests : SceneTest
{
    static (arrow_champ, countdown_champ, ring_collidar[], Collider) Championship()
    {
        // Loading a level destroys every object of the previous play, so each call starts on an
        // empty scene.
        Application.LoadLevel("Championship");
        Collider jeep = Jeep();
        Make<GameOAds>();
        arrow_champ arrow = Make<arrow_champ>();
        arrow.levelCompletePanel = Hidden("Complete");
        arrow.RingParent = new GameObject("RingParent");
        ring_collidar[] rings = Rings<ring_collidar>(arrow.RingParent, 8);
        countdown_champ countdown = Make<countdown_champ>();
        countdown.gameOverPanel = Hidden("GameOver");
        countdown.jeep = jeep.gameObject;
        countdown.text = Make<Text>();
        // A zero-length frame runs every Start and Update without moving scaled time.
        PlayerLoop.Frame(0);
        return (arrow, countdown, rings, jeep);
    }

    [Fact]
    public void ChampionshipCompletesAtSevenRingsOnEveryPlay()
    {
        for (int play = 0; play < 2; play++)
        {
            (arrow_champ arrow, _, ring_collidar[] rings, Collider jeep) = Championship();
            for (int i = 0; i < 6; i++)
            {
                Touch(rings[i], jeep);
                PlayerLoop.Frame(0);
            }
            Assert.False(arrow.levelCompletePanel.activeSelf);
            // The ad count is never reset between tests, so each check compares it with the count
            // taken just before.
            int ads = AdsManager.Instance.FullScreenAds;
            Touch(rings[6], jeep);
            PlayerLoop.Frame(0);
            Assert.True(arrow.levelCompletePanel.activeSelf);
            Assert.Equal(ads + 1, AdsManager.Instance.FullScreenAds);
        }
    }

    [Fact]
    public void ChampionshipTimeLimitGrowsWithPlaysUntilGameOver()
    {
        foreach ((int plays, string limit) in new[] { (0, "50"), (2, "70"), (4, "90") })
        {
            PlayerPrefs.SetInt("champion", plays);
            countdown_champ countdown = Championship().Item2;
            Assert.Equal("Time Left: " + limit, countdown.text.text);
            Assert.Equal(plays + 1, PlayerPrefs.GetInt("champion"));
        }

        PlayerPrefs.SetInt("champion", 0);
        (_, countdown_champ timer, _, Collider jeep) = Championship();
        // 49 scaled seconds since the build, one short of the 50 s limit for a champion count of
        // 0.
        PlayerLoop.Frame(49);
        Assert.False(timer.gameOverPanel.activeSelf);
        int ads = AdsManager.Instance.FullScreenAds;
        // Doubles deltaTime, so this one-second frame counts as two scaled seconds and takes the
        // play past 50.
        Time.timeScale = 2;
        PlayerLoop.Frame(1);
        Assert.True(timer.gameOverPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Steering(jeep));
        Assert.Equal(ads + 1, AdsManager.Instance.FullScreenAds);
        // A further frame brings no second ad, so game over is handled once.
        PlayerLoop.Frame(1);
        Assert.Equal(ads + 1, AdsManager.Instance.FullScreenAds);
    }
}
