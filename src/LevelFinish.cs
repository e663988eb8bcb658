/*
 * Acts as a finish trigger: the first car or robot body to enter hides the mesh and starts a timed
 * sequence chosen by the selected level. Levels 1, 3 and 5 turn on an animation camera. Levels 7
 * and 9 reveal a second path and hand control to another car through the City object's
 * LevelConroller. The sequence ends by asking the HUD for the level complete dialog. On level 9 it
 * also reveals Robot2 at start when one is assigned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelFinish : MonoBehaviour {

    private GameObject gamePlayHud;
    private GameObject Robotcamera;
    public GameObject AnimationCamera, Path2, Robot2;
    private bool isReached;

    void Start () {
        gamePlayHud = GameObject.FindGameObjectWithTag("GamePlayHud");

        //Level 9 SetActive true
        if(Robot2 != null)
        {
            // For every other level Robot2 stays as placed in the scene.
            if(gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 9)
            {
                Robot2.SetActive(true);
            }
        }
    }
	
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        // Both car ("Player") and robot ("PlayerT") bodies can finish, once.
        if (!isReached && (other.gameObject.tag.Equals("Player") || other.gameObject.CompareTag("PlayerT")))
        {
            // Hides the marker. Later contacts, of this body or another, start nothing more.
            isReached = true;
            GetComponent<MeshRenderer>().enabled = false;
            StartCoroutine(showLevelStart());
        }
    }

    IEnumerator showLevelStart()
    {
        // With this first wait, levels 1 to 5 request the dialog two seconds after the trigger.
        // Levels 2, 4, 6 and any unmatched level do nothing in between and go straight to the
        // final wait.
        yield return new WaitForSeconds(1f);
        if (gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 1)
        {
            AnimationCamera.SetActive(true);
            gamePlayHud.GetComponent<GamePlayHud>().JoyStick.SetActive(false);
        }
        else if (gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 2)
        {
        }
        else if (gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 3)
        {
            AnimationCamera.SetActive(true);
            gamePlayHud.GetComponent<GamePlayHud>().JoyStick.SetActive(false);
        }
        else if (gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 4)
        {
        }
        else if (gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 5)
        {
            AnimationCamera.SetActive(true);
            gamePlayHud.GetComponent<GamePlayHud>().JoyStick.SetActive(false);
        }
        else if (gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 7)
        {
            gamePlayHud.GetComponent<GamePlayHud>().JoyStick.SetActive(false);
            Path2.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("City").GetComponent<LevelConroller>().showCarSecond();
            // Deactivating this object stops the coroutine at its next yield, so for levels 7 and
            // 9 the dialog below is never requested from here.
            gameObject.SetActive(false);
        }
        else if (gamePlayHud.GetComponent<GamePlayHud>().selectedLevel == 9)
        {
            gamePlayHud.GetComponent<GamePlayHud>().JoyStick.SetActive(false);
            Path2.SetActive(true);
            yield return new WaitForSeconds(1f);
            // A marker with Robot2 assigned leads to the third car, and one without leads to the
            // second.
            if(Robot2 == null)
            {
                GameObject.Find("City").GetComponent<LevelConroller>().showCarSecondLevel9();
            }
            else
            {
                GameObject.Find("City").GetComponent<LevelConroller>().showCarThirdCarLevel9();
            }
            gameObject.SetActive(false);
        }
        yield return new WaitForSeconds(1f);
        gamePlayHud.GetComponent<GamePlayHud>().ShowLevelCompleteDialog();
    }

}
