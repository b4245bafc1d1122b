/*
 * Builds the free-ride scene afresh for each case. It checks that the fifteenth ring completes the
 * level with one full-screen ad, that the time limit steps up with the saved "freer" play count,
 * and that timing out after ten or more rings saves free_car_clear as 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FreeRideTests : SceneTest
{
    /// <summary>
    /// The free-ride scene: the arrow over rings of free_ring, the time limit and GameOAds.
    /// </summary>
    static (arrow_2, free_count, free_ring[], Collider) FreeRide(int rings)
    {
        Application.LoadLevel("FreeRide");
        Collider jeep = Jeep();
        Make<GameOAds>();
        arrow_2 arrow = Make<arrow_2>();
        // The mission object starts shown, and every ring is given this same object.
        arrow.mission = new GameObject("Mission");
        arrow.levelCompletePanel = Hidden("Complete");
        arrow.RingParent = new GameObject("RingParent");
        free_ring[] ringScripts = Rings<free_ring>(arrow.RingParent, rings);
        foreach (free_ring ring in ringScripts)
        {
            ring.mission = arrow.mission;
        }
        free_count count = Make<free_count>();
        count.gameOverPanel = Hidden("GameOver");
        count.jeep = jeep.gameObject;
        count.text = Make<Text>();
        // A zero-length frame runs every Start without moving scaled time.
        PlayerLoop.Frame(0);
        return (arrow, count, ringScripts, jeep);
    }

    [Fact]
    public void FreeRideCompletesAtFifteenRings()
    {
        (arrow_2 arrow, _, free_ring[] rings, Collider jeep) = FreeRide(16);
        // Fourteen rings leave the level open, with the mission object hidden by then.
        for (int i = 0; i < 14; i++)
        {
            Touch(rings[i], jeep);
            PlayerLoop.Frame(0);
        }
        Assert.False(arrow.mission.activeSelf);
        Assert.False(arrow.levelCompletePanel.activeSelf);
        int ads = AdsManager.Instance.FullScreenAds;
        Touch(rings[14], jeep);
        PlayerLoop.Frame(0);
        // free_collect is static, so a new scene has to reset it, as the second build checks.
        Assert.Equal(15, arrow_2.free_collect);
        Assert.True(arrow.levelCompletePanel.activeSelf);
        Assert.Equal(ads + 1, AdsManager.Instance.FullScreenAds);

        FreeRide(1);
        Assert.Equal(0, arrow_2.free_collect);
    }

    [Fact]
    public void FreeRideTimeLimitGrowsWithPlays()
    {
        // Each pair is the saved play count and the limit shown: 0 gives 60, and the limit tops
        // out at 180, reached at 15 and unchanged at 18.
        foreach ((int plays, string limit) in new[] { (0, "60"), (2, "80"), (5, "100"), (8, "120"), (13, "150"), (15, "180"), (18, "180") })
        {
            PlayerPrefs.SetInt("freer", plays);
            free_count count = FreeRide(0).Item2;
            Assert.Equal("Time Left: " + limit, count.text.text);
            Assert.Equal(plays + 1, PlayerPrefs.GetInt("freer"));
        }
    }

    [Fact]
    public void FreeCarUnlocksAtTimeOutFromTenRings()
    {
        // Rings passed before timing out, and the free_car_clear then saved: 9 saves nothing, 10
        // and 11 save 1.
        foreach ((int passed, int unlocked) in new[] { (9, 0), (10, 1), (11, 1) })
        {
            PlayerPrefs.SetInt("free_car_clear", 0);
            // A freer count of 0 gives the 60 s limit that the frames below straddle.
            PlayerPrefs.SetInt("freer", 0);
            (_, free_count count, free_ring[] rings, Collider jeep) = FreeRide(12);
            for (int i = 0; i < passed; i++)
            {
                Touch(rings[i], jeep);
                PlayerLoop.Frame(0);
            }
            // 59 s is under the limit; two more seconds cross it.
            PlayerLoop.Frame(59);
            Assert.False(count.gameOverPanel.activeSelf);
            PlayerLoop.Frame(2);
            Assert.True(count.gameOverPanel.activeSelf);
            Assert.False(Steering(jeep));
            Assert.Equal(unlocked, PlayerPrefs.GetInt("free_car_clear"));
        }
    }
}
