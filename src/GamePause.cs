/*
 * Pauses play by freezing Time.timeScale and turning off steering-wheel control on each listed
 * jeep, restores both on resume, and loads scenes or quits for UI buttons. funcResume writes back
 * the flags that funcPause saved, so a pause must come first. Most actions also switch
 * AdsManager's native ads: pausing shows a large top-left ad and two small bottom ads, and leaving
 * the pause closes some or all of these and shows a small top one.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePause : MonoBehaviour
{
    public GameObject gamePausePanel;
    public GameObject gameOverPanel;
    public GameObject[] Jeeps;
    /// <summary>
    /// Saved flags, one per Jeeps entry in the same order; null until funcPause first runs.
    /// </summary>
    bool[] steering;
    void Start()
    {
        // timeScale is global and persists across scene loads, so a scene entered while paused
        // would otherwise start frozen.
        Time.timeScale = 1;
    }
    void Update()
    {
        
    }
    public void funcPause()
    {
        // Every Jeeps entry must be assigned and carry an RCCCarControllerV2. Each one's wheel
        // setting is kept for funcResume.
        steering = new bool[Jeeps.Length];
        for (int i = 0; i < Jeeps.Length; i++)
        {
            steering[i] = Jeeps[i].GetComponent<RCCCarControllerV2>().steeringWheelControl;
            Jeeps[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
        // Zero stops time-scaled movement and physics until funcResume or funcRestart sets it back
        // to 1, or a reloaded scene's Start does.
        Time.timeScale = 0;
        gamePausePanel.gameObject.SetActive(true);
        AdsManager.Instance.ShowHeyzappAmob();
        AdsManager.Instance.DestroyNativeSmallTopRight();
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.ShownativeaddsmallBottomLeft();
        AdsManager.Instance.ShownativeaddsmallBottomRight();

    }
    public void funcResume()
    {
        Time.timeScale = 1;
        gamePausePanel.gameObject.SetActive(false);
        for (int i = 0; i < Jeeps.Length; i++)
        {
            // Indexes steering by position, so Jeeps must keep the same length between funcPause
            // and this call.
            Jeeps[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = steering[i];
        }
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeSmallBottomLeft();
        AdsManager.Instance.DestroyNativeSmallBottomRight();
        AdsManager.Instance.ShownativeaddsmallTopRight();
    }
    public void funcRestart()
    {
        Time.timeScale = 1;
        Application.LoadLevel("leve_check");
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeSmallBottomLeft();
        AdsManager.Instance.DestroyNativeSmallBottomRight();
        AdsManager.Instance.ShownativeaddsmallTopRight();

    }
    public void free_restart()
    {
        // Leaves timeScale as it is; the reloaded scene's own GamePause.Start resets it to 1.
        Application.LoadLevel(Application.loadedLevel);
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeSmallBottomLeft();
        AdsManager.Instance.DestroyNativeSmallBottomRight();
        AdsManager.Instance.ShownativeaddsmallTopRight();

    }

    public void funcMain()
    {
        Application.LoadLevel("MainMenu");
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.ShownativeaddsmallTopCentre();
    }
   public void levels_checks()
   {
       Application.LoadLevel("leve_check");
       AdsManager.Instance.ShownativeaddsmallTopCentre();
       AdsManager.Instance.DestroyNativeLargeTopLeft();
       AdsManager.Instance.DestroyNativeSmallBottomLeft();
       AdsManager.Instance.DestroyNativeSmallBottomRight();
   }
   public void quite_game() {

       Application.Quit();
   }
}
