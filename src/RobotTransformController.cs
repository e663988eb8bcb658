using UnityEngine;

/// <summary>
/// Sits on the GamePlayHud object: the index of the active car and the robot, car, camera and
/// control objects that LevelConroller switches when it sets or hands over the vehicle.
/// </summary>
public class RobotTransformController : MonoBehaviour
{
    public int index;
    public GameObject intoRobotButton, intoCarButton, RCCCamera, CarControls;
}
