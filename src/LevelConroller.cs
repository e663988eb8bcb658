/*
 * Sets which of three car objects is active for the selected level when the scene loads, and later
 * switches the player to the second or third car on request. It reads the level from the
 * GamePlayHud component on the object tagged GamePlayHud. It writes the chosen car's index, and
 * whether the camera, controls and mode buttons are shown, into the RobotTransformController on
 * that same object. LevelFinish calls the switch methods when a finish marker is reached in levels
 * 7 and 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelConroller : MonoBehaviour {
    private GamePlayHud gamePlayHud;
    /// <summary>
    /// car1 to car3 and robot1 are used without null checks, so each must be assigned; robot2 is
    /// used only by the level 9 switch methods.
    /// </summary>
    public GameObject car1, car2, car3, robot1, robot2;

    void Awake () {
        // This runs in Awake, so selectedLevel must already be set on the HUD before this object
        // wakes. The tagged object must carry both GamePlayHud and RobotTransformController.
        gamePlayHud = GameObject.FindGameObjectWithTag("GamePlayHud").GetComponent<GamePlayHud>();
        UpdateData();
    }
	
	void Start () {
	}

    void Update () {
        
    }

    void UpdateData()
    {

        // Odd levels 1, 3 and 5 show car1, car2 and car3 with matching index 0, 1 and 2, and
        // levels 7 and 9 start again on car1. Even levels 2, 4 and 6 hide every car and the
        // into-robot button and leave index unchanged. Any other value, such as 8, matches no
        // branch and leaves everything as placed in the scene.
        if (gamePlayHud.selectedLevel == 1)
        {
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            gamePlayHud.GetComponent<RobotTransformController>().index = 0;
        }
        else if (gamePlayHud.selectedLevel == 2)
        {
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            gamePlayHud.GetComponent<RobotTransformController>().intoRobotButton.SetActive(false);
        }
        else if (gamePlayHud.selectedLevel == 3)
        {
            car1.SetActive(false);
            car2.SetActive(true);
            car3.SetActive(false);
            gamePlayHud.GetComponent<RobotTransformController>().index = 1;
        }
        else if (gamePlayHud.selectedLevel == 4)
        {
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            gamePlayHud.GetComponent<RobotTransformController>().intoRobotButton.SetActive(false);
        }
        else if (gamePlayHud.selectedLevel == 5)
        {
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(true);
            gamePlayHud.GetComponent<RobotTransformController>().index = 2;
        }
        else if (gamePlayHud.selectedLevel == 6)
        {
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            gamePlayHud.GetComponent<RobotTransformController>().intoRobotButton.SetActive(false);
        }
        else if (gamePlayHud.selectedLevel == 7)
        {
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            gamePlayHud.GetComponent<RobotTransformController>().index = 0;
        }
        else if (gamePlayHud.selectedLevel == 9)
        {
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            gamePlayHud.GetComponent<RobotTransformController>().index = 0;
        }
    }

    public void showCarSecond()
    {
        // Hands control to car2: the robot is hidden, and the car camera, car controls and
        // into-robot button are shown, while the into-car button is hidden.
        car1.SetActive(false);
        car2.SetActive(true);
        car3.SetActive(false);
        robot1.SetActive(false);
        gamePlayHud.GetComponent<RobotTransformController>().index = 1;
        gamePlayHud.GetComponent<RobotTransformController>().RCCCamera.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().CarControls.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().intoRobotButton.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().intoCarButton.SetActive(false);
        // Runs last, after car2 and the camera object are already active.
        gamePlayHud.GetComponent<RobotTransformController>().RCCCamera.GetComponent<RCC_Camera>().UpdatePlayer();
    }

    public void showCarSecondLevel9()
    {
        // Same steps as showCarSecond, but it also hides robot2, which LevelFinish activates only
        // on level 9.
        car1.SetActive(false);
        car2.SetActive(true);
        car3.SetActive(false);
        robot1.SetActive(false);
        robot2.SetActive(false);
        gamePlayHud.GetComponent<RobotTransformController>().index = 1;
        gamePlayHud.GetComponent<RobotTransformController>().RCCCamera.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().CarControls.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().intoRobotButton.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().intoCarButton.SetActive(false);
        gamePlayHud.GetComponent<RobotTransformController>().RCCCamera.GetComponent<RCC_Camera>().UpdatePlayer();
    }

    public void showCarThirdCarLevel9()
    {
        // Switches to car3 with index 2; otherwise it follows the same steps as the level 9
        // second-car switch.
        car1.SetActive(false);
        car2.SetActive(false);
        car3.SetActive(true);
        robot1.SetActive(false);
        robot2.SetActive(false);
        gamePlayHud.GetComponent<RobotTransformController>().index = 2;
        gamePlayHud.GetComponent<RobotTransformController>().RCCCamera.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().CarControls.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().intoRobotButton.SetActive(true);
        gamePlayHud.GetComponent<RobotTransformController>().intoCarButton.SetActive(false);
        gamePlayHud.GetComponent<RobotTransformController>().RCCCamera.GetComponent<RCC_Camera>().UpdatePlayer();
    }
}
