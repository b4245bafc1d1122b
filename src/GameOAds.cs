/*
 * Start publishes this component as the static Instance and sets once_ads; both public methods
 * request the same AdsManager ad.
 */
using UnityEngine;

public class GameOAds : MonoBehaviour
{
    public static bool once_ads = false;
    public static GameOAds Instance;
    void Start()
    {
        Instance = this;
        once_ads = true;
    }
    void Update()
    {

    }
    public void gameOverAds()
    {
        AdsManager.Instance.ShowHeyzappAmob();
    }
    public void levelCompleteAds()
    {
        AdsManager.Instance.ShowHeyzappAmob();
    }
}
