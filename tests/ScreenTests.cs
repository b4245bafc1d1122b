/*
 * Checks the splash screen's load of Main on scaled time, which native ad panels each screen
 * leaves shown, and each pause-menu button's effect on time scale, steering, panels and the level
 * loaded.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void SplashLoadsMainAfterNineSecondsOfScaledTime()
    {
        // At half speed, 17 one-second frames make 8.5 scaled seconds, short of nine; the 18th
        // reaches nine and loads Main.
        Time.timeScale = 0.5f;
        Make<GameStart>();
        Frames(17, 1);
        Assert.Equal("Test", Application.loadedLevelName);
        PlayerLoop.Frame(1);
        Assert.Equal("Main", Application.loadedLevelName);
    }

    [Fact]
    public void ScreensLeaveTheirAdPanels()
    {
        int ads = AdsManager.Instance.FullScreenAds;
        Make<Loadings>();
        PlayerLoop.Frame(0.02f);
        AssertPanels("LargeTopLeft", "LargeTopRight", "SmallBottomRight");
        Assert.Equal(ads + 1, AdsManager.Instance.FullScreenAds);

        // Each screen is added to the same scene, so each check sees the panels the earlier
        // screens left.
        Make<MainMenu>();
        PlayerLoop.Frame(0.02f);
        AssertPanels("LargeTopLeft", "SmallBottomRight", "SmallBottomLeft");

        Make<StartButton>();
        PlayerLoop.Frame(0.02f);
        AssertPanels("SmallBottomCentre", "SmallTopCentre");

        // One known panel, SmallTopRight, so GameOverScript's removal of it shows.
        AdsManager.Instance.Panels.Clear();
        AdsManager.Instance.ShownativeaddsmallTopRight();
        Make<GameOverScript>();
        PlayerLoop.Frame(0.02f);
        AssertPanels("LargeTopLeft", "SmallBottomRight", "SmallBottomLeft");
    }

    [Fact]
    public void PauseMenuButtons()
    {
        Application.LoadLevel("FreeRide");
        Collider jeep = Jeep();
        GamePause pause = Make<GamePause>();
        pause.Jeeps = new[] { jeep.gameObject };
        pause.gamePausePanel = Hidden("Pause");
        // Time scale is 0 before the first frame, which is expected to set it back to 1.
        Time.timeScale = 0;
        PlayerLoop.Frame(0.02f);
        Assert.Equal(1, Time.timeScale);
        // A panel the game has up when pausing, expected back after resume.
        AdsManager.Instance.ShownativeaddsmallTopRight();

        int ads = AdsManager.Instance.FullScreenAds;
        pause.funcPause();
        Assert.False(Steering(jeep));
        Assert.Equal(0, Time.timeScale);
        Assert.True(pause.gamePausePanel.activeSelf);
        Assert.Equal(ads + 1, AdsManager.Instance.FullScreenAds);
        AssertPanels("LargeTopLeft", "SmallBottomLeft", "SmallBottomRight");

        pause.funcResume();
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.gamePausePanel.activeSelf);
        AssertPanels("SmallTopRight");

        pause.funcPause();
        // Loading FreeRide destroys the pause object too, so it tests false, though its methods
        // can still be called.
        pause.free_restart();
        Assert.Equal("FreeRide", Application.loadedLevelName);
        Assert.False(pause.gameObject);
        AssertPanels("SmallTopRight");

        pause.funcPause();
        pause.funcRestart();
        // funcRestart is expected to load leve_check and restore normal time.
        Assert.Equal(("leve_check", 1f), (Application.loadedLevelName, Time.timeScale));
        AssertPanels("SmallTopRight");

        pause.funcPause();
        pause.funcMain();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        AssertPanels("SmallBottomLeft", "SmallBottomRight", "SmallTopCentre");

        pause.funcPause();
        pause.levels_checks();
        Assert.Equal("leve_check", Application.loadedLevelName);
        AssertPanels("SmallTopCentre");

        pause.quite_game();
        Assert.False(Application.isPlaying);
    }
}
