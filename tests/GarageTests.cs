/*
 * Drives a fresh garageGUI with five cars, four lock overlays and four unlock images, all starting
 * hidden. It checks browsing left and right, which cars show as locked from saved LEVEL keys, and
 * that selecting saves the car index and loads MainMenu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : SceneTest
{
    readonly garageGUI garage;

    public GarageTests()
    {
        // xUnit makes a new instance for each test, so each test gets its own garage after one
        // frame.
        garage = Make<garageGUI>();
        garage.select_btn = Make<Button>();
        garage.cars = Hidden(5);
        garage.carLocked = Hidden(4);
        garage.carLocked_Image = Hidden(4);
        garage.garage = Hidden("Garage");
        PlayerLoop.Frame(0.02f);
    }

    /// <summary>
    /// Which car shows, which lock overlays and unlock images show (1 for shown), and whether select
    /// can be pressed.
    /// </summary>
    void AssertShown(int car, string locks, string images, bool selectable)
    {
        Assert.Equal(car, garage.cars.ToList().FindIndex(c => c.activeSelf));
        Assert.Equal(1, garage.cars.Count(c => c.activeSelf));
        // One digit per lock, 1 for shown: the lock of car i sits at index i - 1, so "1000" is car
        // 1's lock.
        Assert.Equal(locks, string.Concat(garage.carLocked.Select(l => l.activeSelf ? 1 : 0)));
        Assert.Equal(images, string.Concat(garage.carLocked_Image.Select(l => l.activeSelf ? 1 : 0)));
        Assert.Equal(selectable, garage.select_btn.interactable);
    }

    [Fact]
    public void GarageBrowsesLockedAndUnlockedCars()
    {
        AdsManager.Instance.ShownativeaddsmallBottomLeft();
        AdsManager.Instance.ShownativeaddsmallBottomRight();
        Assert.False(garage.select_btn.interactable);
        // Opening is expected to remove the two native panels shown above, leaving none.
        garage.Garage_Open();
        Assert.True(garage.garage.activeSelf);
        AssertShown(0, "0000", "0000", true);
        AssertPanels();

        garage.onRight();
        AssertShown(1, "1000", "1000", false);
        garage.onRight();
        AssertShown(2, "0100", "0100", false);
        garage.onleft();
        AssertShown(1, "1000", "1000", false);
        garage.onleft();
        AssertShown(0, "0000", "0000", true);

        // With LEVEL2 and LEVEL4 saved, cars 1 and 3 show unlocked while car 4 stays locked.
        PlayerPrefs.SetInt("LEVEL2", 1);
        PlayerPrefs.SetInt("LEVEL4", 1);
        garage.onRight();
        AssertShown(1, "0000", "0000", true);
        garage.onRight();
        garage.onRight();
        AssertShown(3, "0000", "0000", true);
        garage.onRight();
        AssertShown(4, "0001", "0001", false);
        // Pressing right at the last car stays on car 4.
        garage.onRight();
        AssertShown(4, "0001", "0001", false);
        garage.onleft();
        AssertShown(3, "0000", "0000", true);

        garage.carselected();
        Assert.Equal(3, PlayerPrefs.GetInt("Car"));
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void CarSelectionTurnsEachFrame()
    {
        carselection car = Make<carselection>();
        Frames(5, 0.02f);
        // Five frames of 0.02 s, 0.1 s in all, leave y at 2 degrees to three decimal places.
        Assert.Equal(2, car.transform.eulerAngles.y, 3);
    }
}
