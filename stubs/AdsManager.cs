// Stand-in for the ad service's AdsManager: it shows no ads and reaches no network. It keeps the
// names of the native ad panels on screen and counts the full-screen ads asked for.
using System.Collections.Generic;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    /// <summary>
    /// The native ad panels on screen.
    /// </summary>
    public HashSet<string> Panels { get; } = new HashSet<string>();
    public int FullScreenAds { get; private set; }

    public void ShowHeyzappAmob()
    {
        FullScreenAds++;
    }

    public void ShownativeaddLargeTopLeft() { Panels.Add("LargeTopLeft"); }
    public void ShownativeaddLargeTopRight() { Panels.Add("LargeTopRight"); }
    public void ShownativeaddsmallTopRight() { Panels.Add("SmallTopRight"); }
    public void ShownativeaddsmallTopCentre() { Panels.Add("SmallTopCentre"); }
    public void ShownativeaddsmallBottomLeft() { Panels.Add("SmallBottomLeft"); }
    public void ShownativeaddsmallBottomRight() { Panels.Add("SmallBottomRight"); }
    public void ShownativeaddsmallBottomCentre() { Panels.Add("SmallBottomCentre"); }

    public void DestroyNativeLargeTopLeft() { Panels.Remove("LargeTopLeft"); }
    public void DestroyNativeLargeTopRight() { Panels.Remove("LargeTopRight"); }
    public void DestroyNativeSmallTopRight() { Panels.Remove("SmallTopRight"); }
    public void DestroyNativeSmallTopCentre() { Panels.Remove("SmallTopCentre"); }
    public void DestroyNativeSmallBottomLeft() { Panels.Remove("SmallBottomLeft"); }
    public void DestroyNativeSmallBottomRight() { Panels.Remove("SmallBottomRight"); }
}
