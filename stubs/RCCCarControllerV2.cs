// Stand-in for the car-controller asset's RCCCarControllerV2: no driving, only the switch between
// steering-wheel and button control that the scripts set.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
}
