/*
 * Switches the view between one shared camera object and a set of per-car camera objects, each
 * ChangeCam1 call swapping which group is active. SwitchCam records the current side.
 */
using UnityEngine;

public class ChangeCam : MonoBehaviour
{
    public static ChangeCam Instance;
    public GameObject RccCarCam;
    public GameObject[] CarCam;
    public bool SwitchCam = true;

    // Start is called before the first frame update
    void Start()
    {
        Instance = this;
    }
    public void ChangeCam1(){
        // True means the shared camera is showing, so it is hidden and every CarCam entry is
        // shown; false reverses this.
        if(SwitchCam){
            RccCarCam.gameObject.SetActive(false);
            for (int i = 0; i < CarCam.Length; i++)
            {
                CarCam[i].gameObject.SetActive(true);
            }
            
            SwitchCam = false;
        }
        else{
            RccCarCam.gameObject.SetActive(true);
            for (int i = 0; i < CarCam.Length; i++)
            {
                CarCam[i].gameObject.SetActive(false);
            }
            SwitchCam = true;
        }
            
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
