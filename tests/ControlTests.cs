/*
 * Checks three ways of switching between steering-wheel and button control, and the camera swap.
 * CarControl sets every jeep one way, switch2 flips every jeep, and switchbuttons flips only its
 * own jeep; ChangeCam1 toggles the follow camera against the car cameras.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ControlTests : SceneTest
{
    [Fact]
    public void SteeringSwitchesForEveryJeep()
    {
        Collider[] jeeps = { Jeep(), Jeep() };
        GameObject[] objects = jeeps.Select(j => j.gameObject).ToArray();
        CarControl control = Make<CarControl>();
        control.Cars = objects;
        switch2 both = Make<switch2>();
        both.Jeeps = objects;
        switchbuttons one = Make<switchbuttons>();
        one.jeep = objects[1];
        PlayerLoop.Frame(0.02f);
        // Start is expected to make this control the shared CarControl.Instance.
        Assert.Same(control, CarControl.Instance);

        control.Button();
        Assert.DoesNotContain(jeeps, Steering);
        control.Steering();
        Assert.All(jeeps, j => Assert.True(Steering(j)));

        both.steerbutton();
        Assert.DoesNotContain(jeeps, Steering);
        both.steerbutton();
        Assert.All(jeeps, j => Assert.True(Steering(j)));

        one.steerbutton();
        // Only the second jeep, the one given to switchbuttons, changes.
        Assert.Equal(new[] { true, false }, jeeps.Select(Steering));
        one.steerbutton();
        Assert.Equal(new[] { true, true }, jeeps.Select(Steering));
    }

    [Fact]
    public void ChangeCamSwapsTheCameras()
    {
        ChangeCam cams = Make<ChangeCam>();
        cams.RccCarCam = new GameObject("Follow");
        // The two car cameras start hidden while the follow camera is shown.
        cams.CarCam = Hidden(2);
        cams.ChangeCam1();
        Assert.False(cams.RccCarCam.activeSelf);
        Assert.All(cams.CarCam, c => Assert.True(c.activeSelf));
        cams.ChangeCam1();
        Assert.True(cams.RccCarCam.activeSelf);
        Assert.All(cams.CarCam, c => Assert.False(c.activeSelf));
    }
}
