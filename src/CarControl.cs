using UnityEngine;

public class CarControl : MonoBehaviour
{
    public static CarControl Instance;
    public GameObject[] Cars;
    // Start is called before the first frame update
    void Start()
    {
         // Set in Start, so Instance is null to callers before this object's first frame.
         Instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Every entry in Cars needs an RCCCarControllerV2 component.
    /// </summary>
    public void Steering()
    {
        for (int i = 0; i < Cars.Length; i++)
        {
            Cars[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        }
    }

    public void Button()
    {
        for (int i = 0; i < Cars.Length; i++)
        {
            Cars[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
    }
}
