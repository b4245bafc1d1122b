/*
 * Drives a level-select menu. Start shows every lock overlay in levels_status. Each Update reads
 * the keys LEVEL1 to LEVEL7 from PlayerPrefs and hides overlay i-1 whenever key i equals 1. The
 * level buttons store the chosen stage in the static levelno, load the Coins scene and swap ad
 * panels. Stage N above 1 loads only when key LEVEL(N-1) is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class carSpawnPosition : MonoBehaviour
{
		/// <summary>
		/// Static, so the value survives the scene load and can be read from the Coins scene
		/// without a reference.
		/// </summary>
		public static int levelno;
		int getlev1,getlev2,getlev3,getlev4,getlev5,getlev6,getlev7;
		
	
		/// <summary>
		/// Needs at least seven entries, since Update indexes 0 to 6 directly. Entry i is hidden
		/// once LEVEL(i+1) is 1, the same key that lets level(i+2) load.
		/// </summary>
		public GameObject[] levels_status;
 
	    void Start ()
		{
				for (int i=0; i<levels_status.Length; i++) {
						levels_status [i].SetActive (true);
			}

		}
		void Update ()
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so stages with no saved key stay
			// locked. For example, LEVEL3 = 1 hides levels_status[2]. Nothing here shows an
			// overlay again.
			getlev1=PlayerPrefs.GetInt("LEVEL1");
			if (getlev1 == 1) {
				levels_status [0].SetActive (false);
			}
			getlev2=PlayerPrefs.GetInt("LEVEL2");
			if (getlev2 == 1) {
				levels_status [1].SetActive (false);
			}
			getlev3=PlayerPrefs.GetInt("LEVEL3");
			if (getlev3 == 1) {
				levels_status [2].SetActive (false);
			}
			getlev4=PlayerPrefs.GetInt("LEVEL4");
			if (getlev4 == 1) {
				levels_status [3].SetActive (false);
			}
			getlev5=PlayerPrefs.GetInt("LEVEL5");
			if (getlev5 == 1) {
				levels_status [4].SetActive (false);
			}
			getlev6=PlayerPrefs.GetInt("LEVEL6");
			if (getlev6== 1) {
				levels_status [5].SetActive (false);
			}
			getlev7=PlayerPrefs.GetInt("LEVEL7");
			if (getlev7== 1) {
				levels_status [6].SetActive (false);
			}

		}

/// <summary>
/// Loads without checking any key.
/// </summary>
public void level1(){
	// Code after LoadLevel still runs in this call, so levelno and the ad swap are set before
	// control leaves.
	Application.LoadLevel("Coins");
	levelno=1;

	AdsManager.Instance.DestroyNativeSmallTopCentre();
	AdsManager.Instance.ShownativeaddsmallTopRight();
}
public void level2(){
	// levelno is set even when the stage stays locked; the ads switch only when it loads.
	levelno=2;
	getlev1=PlayerPrefs.GetInt("LEVEL1");
	if(getlev1==1){
	Application.LoadLevel("Coins");
	AdsManager.Instance.DestroyNativeSmallTopCentre();
AdsManager.Instance.ShownativeaddsmallTopRight();
	}
}
public void level3(){
	levelno=3;
	getlev2=PlayerPrefs.GetInt("LEVEL2");
	if(getlev2==1){
	Application.LoadLevel("Coins");
	AdsManager.Instance.DestroyNativeSmallTopCentre();
AdsManager.Instance.ShownativeaddsmallTopRight();
		}
}
public void level4(){
	levelno=4;
	getlev3=PlayerPrefs.GetInt("LEVEL3");
	if(getlev3==1){
	Application.LoadLevel("Coins");
AdsManager.Instance.DestroyNativeSmallTopCentre();
	AdsManager.Instance.ShownativeaddsmallTopRight();
	}
}
public void level5(){
	levelno=5;
	getlev4=PlayerPrefs.GetInt("LEVEL4");
	if(getlev4==1){
	Application.LoadLevel("Coins");
	AdsManager.Instance.DestroyNativeSmallTopCentre();
AdsManager.Instance.ShownativeaddsmallTopRight();
		}
}
public void level6(){
	levelno=6;
	getlev5=PlayerPrefs.GetInt("LEVEL5");
	if(getlev5==1){
	Application.LoadLevel("Coins");
	AdsManager.Instance.DestroyNativeSmallTopCentre();
AdsManager.Instance.ShownativeaddsmallTopRight();
		}
}
public void level7(){
	levelno=7;
	getlev6=PlayerPrefs.GetInt("LEVEL6");
	if(getlev6==1){
	Application.LoadLevel("Coins");
	AdsManager.Instance.DestroyNativeSmallTopCentre();
AdsManager.Instance.ShownativeaddsmallTopRight();
		}
}
public void level8(){
	levelno=8;
	getlev7=PlayerPrefs.GetInt("LEVEL7");
	if(getlev7==1){
	Application.LoadLevel("Coins");
	AdsManager.Instance.DestroyNativeSmallTopCentre();
AdsManager.Instance.ShownativeaddsmallTopRight();
		}
}
public void BackMain_return(){
		Application.LoadLevel("MainMenu");
		AdsManager.Instance.DestroyNativeLargeTopLeft();
		AdsManager.Instance.ShownativeaddsmallBottomRight();
		AdsManager.Instance.ShownativeaddsmallBottomLeft();
}
private void StartAppFunc()
	{
	}

}
