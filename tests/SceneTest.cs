using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for a test: each test starts on an empty scene at normal speed, with no
/// saved values and no ad panels on screen.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Application.LoadLevel("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AdsManager.Instance.Panels.Clear();
    }

    protected static T Make<T>() where T : Component, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    protected static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    protected static GameObject[] Hidden(int count)
    {
        return Enumerable.Range(0, count).Select(i => Hidden("Hidden" + i)).ToArray();
    }

    /// <summary>
    /// A jeep tagged Player, under steering-wheel control; its collider is what touches triggers.
    /// </summary>
    protected static Collider Jeep()
    {
        GameObject jeep = new GameObject("Jeep") { tag = "Player" };
        jeep.AddComponent<RCCCarControllerV2>().steeringWheelControl = true;
        return jeep.AddComponent<Collider>();
    }

    protected static bool Steering(Collider jeep)
    {
        return jeep.GetComponent<RCCCarControllerV2>().steeringWheelControl;
    }

    protected static void Touch(Component trigger, Collider jeep)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter", jeep);
    }

    protected static void Frames(int count, float seconds)
    {
        for (int i = 0; i < count; i++)
        {
            PlayerLoop.Frame(seconds);
        }
    }

    /// <summary>
    /// A ring parent with count children, each carrying ring script T.
    /// </summary>
    protected static T[] Rings<T>(GameObject parent, int count) where T : Component, new()
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            GameObject ring = new GameObject("Ring" + i);
            ring.transform.SetParent(parent.transform);
            return ring.AddComponent<T>();
        }).ToArray();
    }

    /// <summary>
    /// The stage menu with its seven lock overlays, after its first frame.
    /// </summary>
    protected static carSpawnPosition StageMenu()
    {
        carSpawnPosition menu = Make<carSpawnPosition>();
        menu.levels_status = Enumerable.Range(2, 7).Select(stage => new GameObject("Lock" + stage)).ToArray();
        PlayerLoop.Frame(0.02f);
        return menu;
    }

    protected static void AssertPanels(params string[] expected)
    {
        Assert.Equal(expected.OrderBy(p => p), AdsManager.Instance.Panels.OrderBy(p => p));
    }
}
