/*
 * Runs the in-level HUD: it takes the level number from PlayerPrefs, shows that level's objective
 * and counts its time down once the objective dialog is closed. It also opens the complete, fail,
 * pause and rate dialogs. Awake reads Selected_level and unlockLevel and loads the pick objective
 * and time. Start finds the sound object by the Sound tag, which most button handlers and both
 * result dialogs use, so those must not run before Start. A static counter makes the ads alternate
 * between a Unity Ads video and an AdmobManager interstitial across scene reloads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ChartboostSDK;//Chartboost Library.
using UnityEngine.Advertisements;
public class GamePlayHud : MonoBehaviour
{
    private int SelectedLevel;

    public Image parkingFiller;
    public GameObject JoyStick;
    public GameObject PauseDialog;
    public GameObject LevelComplete;
    public GameObject LevelFail;
    public GameObject rateUs;


    public GameObject Objectivedialog;
    public Text Objective;
    public Text Timer;

    private bool isLevelComplete;
    /// <summary>
    /// Found by tag in Start rather than set in the Inspector; PlaySound is called with 0 for
    /// buttons, 1 on completion and 2 on failure.
    /// </summary>
    private GameObject SoundManager;
    public GameObject GameplayMusic;
    public GameObject TimerPanel;   

    /// <summary>
    /// Set once the countdown reaches zero; it stops Update from counting, so the fail dialog is
    /// started only once.
    /// </summary>
    private bool isLevelfail;
    /// <summary>
    /// setTimer, ShowObjective and ShowDropObjective act only for 1 to 10; for any other value none
    /// of them does anything.
    /// </summary>
    public int selectedLevel;
    public int unlockedLevel;

    public int timeValue;
    public int temp;
    /// <summary>
    /// Game time toward the next whole second, in steps of 1/multiplier; it is not reset when the
    /// objective dialog reopens, so a part-second carries over.
    /// </summary>
    public float checker;

    /// <summary>
    /// Static, so the alternation continues across reloads: 0 means the next ad is a Unity Ads
    /// video and 1 an AdmobManager interstitial; pause, restart and complete give video,
    /// interstitial, video. OnHomePressed leaves it unchanged.
    /// </summary>
    private static int adCounter = 0;

    void Awake()
    {
        // Time.timeScale is global and outlives scene loads, so it is set back to 1 here.
        Time.timeScale = 1;
        // With these defaults of 1, a first run starts on level 1 with only level 1 unlocked.
        selectedLevel = PlayerPrefs.GetInt("Selected_level", 1);
        unlockedLevel = PlayerPrefs.GetInt("unlockLevel", 1);
        PlayerPrefs.SetInt("ChartBoastPart", 1);
        TimerPanel.SetActive(false);
        ShowObjective();
     
    }

    /// <summary>
    /// Any level outside 1 to 10 leaves timeValue as it was; with the default 0, Update fails the
    /// level on the first frame it counts.
    /// </summary>
    void setTimer()
    {
        if (selectedLevel == 1)
        {
            timeValue = Constant.timeLevel1;
        }
        else if (selectedLevel == 2)
        {
            timeValue = Constant.timeLevel2;
        }
        else if (selectedLevel == 3)
        {
            timeValue = Constant.timeLevel3;
        }
        else if (selectedLevel == 4)
        {
            timeValue = Constant.timeLevel4;
        }
        else if (selectedLevel == 5)
        {
            timeValue = Constant.timeLevel5;
        }
        else if (selectedLevel == 6)
        {
            timeValue = Constant.timeLevel6;
        }
        else if (selectedLevel == 7)
        {
            timeValue = Constant.timeLevel7;
        }
        else if (selectedLevel == 8)
        {
            timeValue = Constant.timeLevel8;
        }
        else if (selectedLevel == 9)
        {
            timeValue = Constant.timeLevel9;
        }
        else if (selectedLevel == 10)
        {
            timeValue = Constant.timeLevel10;
        }
    }

    /// <summary>
    /// The open dialog pauses counting in Update, and timeValue is not reset, so the remaining time
    /// resumes after CloseObjectiveDialog.
    /// </summary>
    public void ShowDropObjective()
    {
        if (selectedLevel == 1)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective1;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 2)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective2;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 3)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective3;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 4)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective4;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 5)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective5;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 6)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective6;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 7)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective7;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 8)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective8;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 9)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective9;
            TimerPanel.SetActive(false);
        }
        else if (selectedLevel == 10)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.DropObjective10;
            TimerPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Unlike ShowDropObjective, this also loads the level's full time through setTimer.
    /// </summary>
    void ShowObjective()
    {
        if (selectedLevel == 1)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective1;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 2)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective2;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 3)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective3;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 4)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective4;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 5)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective5;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 6)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective6;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 7)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective7;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 8)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective8;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 9)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective9;
            setTimer();
            TimerPanel.SetActive(false);

        }
        else if (selectedLevel == 10)
        {
            Objectivedialog.SetActive(true);
            Objective.text = Constant.PickObjective10;
            setTimer();
            TimerPanel.SetActive(false);

        }
    }

    /// <summary>
    /// Closing the dialog is what lets Update count again; it needs Start to have found the sound
    /// object.
    /// </summary>
    public void CloseObjectiveDialog()
    {
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);
        TimerPanel.SetActive(true);
        Time.timeScale = 1f;
        Objectivedialog.SetActive(false);
    }

    void Start()
    {
        Time.timeScale = 1;
        FindObjectOfType<AdmobManager>().RequestInterstitial();
        this.SoundManager = GameObject.FindGameObjectWithTag("Sound");
        // A stored true from Constant.SetMusicStatus means music off here, so a never-set key
        // plays the music.
        if (Constant.GetMusicStatus() != true)
        {
            GameplayMusic.GetComponent<AudioSource>().Play();
        }
        else
        {
            GameplayMusic.GetComponent<AudioSource>().Stop();

        }
    }
	
	void Update ()
    {
        if (Objectivedialog.activeInHierarchy != true &&
            PauseDialog.activeInHierarchy != true &&
            LevelComplete.activeInHierarchy != true && isLevelfail !=true)
        {
            convertedTime(timeValue);
            temp = timeValue * Constant.multiplier;
            // At 60 fps deltaTime is about 0.0167, adding about 1 per frame, so 60 frames reach
            // 60; at 30 fps each frame adds about 2, so 30 frames do.
            checker = checker + Time.deltaTime * Constant.multiplier;
            temp = temp - 1;
            // checker counts game time in steps of 1/Constant.multiplier second, so one second is
            // taken off each second whatever the frame rate; what is left over carries into the
            // next second.
            if (checker >= Constant.multiplier && timeValue >= 0)
            {
                timeValue = timeValue - 1;
                checker = checker - Constant.multiplier;
            }
            // isLevelfail then closes this block, so ShowFailedDialog starts once.
            if (timeValue == 0)
            {
                isLevelfail = true;
                TimerPanel.SetActive(false);
                ShowFailedDialog();
            }

        }
    }

    /// <summary>
    /// Splits whole seconds into minutes and two-digit seconds: 200 gives TIME: 3:20, and 65 gives
    /// TIME: 1:05. The parameter hides the field of the same name.
    /// </summary>
    public void convertedTime(int timeValue)
    {
        int minutes = Mathf.FloorToInt(timeValue / 60F);
        int seconds = Mathf.FloorToInt(timeValue - minutes * 60);
        string formatedTime = string.Format("{0:0}:{1:00}", minutes, seconds);
        Timer.text = "TIME: " + formatedTime;
    }

    public void ShowLevelCompleteDialog()
    {
        StartCoroutine(ShowLevelComplete());
    }

    IEnumerator ShowLevelComplete()
    {
        this.SoundManager.GetComponent<SoundManager>().PlaySound(1);
        if (adCounter == 0)
        {
            GameObject.Find("UnityAds").GetComponent<UnityAds>().ShowAd("video");
            adCounter = 1;
        } else
        {
            FindObjectOfType<AdmobManager>().ShowInterstitial();
            adCounter = 0;
        }
        // The prompt needs level 3 and an unset flag; RateUs and RateUsLater both set it.
        if (selectedLevel == 3 && Constant.GetRateUsStatus() != true)
        {
            rateUs.SetActive(true);
        }
        LevelComplete.SetActive(true);
        TimerPanel.SetActive(false);
        // Unlocks a level only when the level just played is the highest unlocked: finishing 4
        // with unlockLevel 4 makes it 5, while replaying 2 with unlockLevel 5 changes nothing.
        if (PlayerPrefs.GetInt("Selected_level", 1) == PlayerPrefs.GetInt("unlockLevel", 1))
        {
            PlayerPrefs.SetInt("unlockLevel", PlayerPrefs.GetInt("unlockLevel", 1) + 1);
            unlockedLevel = PlayerPrefs.GetInt("unlockLevel", 1);
        }
        yield return new WaitForSeconds(2.0f);
       
    }

    public void ShowFailedDialog()
    {
        StartCoroutine(ShowDialog());
    }

    IEnumerator ShowDialog()
    {
        if (adCounter == 0)
        {
            GameObject.Find("UnityAds").GetComponent<UnityAds>().ShowAd("video");
            adCounter = 1;
        }
        else
        {
            FindObjectOfType<AdmobManager>().ShowInterstitial();
            adCounter = 0;
        }
        this.SoundManager.GetComponent<SoundManager>().PlaySound(2);
        TimerPanel.SetActive(false);
        LevelFail.SetActive(true);
        yield return new WaitForSeconds(2.0f);
    }


    public void OnRestartPressed()
    {
        Time.timeScale = 1;
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);
        setTimer();
        // Cleared because the static XP value would otherwise survive the reload.
        Constant.PayerCurrentXP = 0;
        PauseDialog.SetActive(false);
        if (adCounter == 0)
        {
            GameObject.Find("UnityAds").GetComponent<UnityAds>().ShowAd("video");
            adCounter = 1;
        }
        else
        {
            FindObjectOfType<AdmobManager>().ShowInterstitial();
            adCounter = 0;
        }
                    // The reloaded scene's Awake reads the same Selected_level, so the level
                    // restarts with its full time.
                    Application.LoadLevel("GamePlay 1");
    }

    public void OnHomePressed()
    {
        Time.timeScale = 1;
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);

        PauseDialog.SetActive(false);
        // Uses Chartboost when it has an interstitial cached for the default location, otherwise
        // AdmobManager.
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            ChartboostManager.ShowChartboostInterstital();
        }
        else
        {
            FindObjectOfType<AdmobManager>().ShowInterstitial();
        }
        Application.LoadLevel("MainMenu");
        }

    public void OnNextPressed()
    {
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);
        Constant.Isnext = true;
        // Written before the reload so the new scene's Awake picks up the next level; the unlock
        // was already done in ShowLevelComplete.
        PlayerPrefs.SetInt("Selected_level", PlayerPrefs.GetInt("Selected_level", 1) + 1);
        Application.LoadLevel("GamePlay 1");
    }

    public void OnPausePressed()
    {
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);
        if (adCounter == 0)
        {
            GameObject.Find("UnityAds").GetComponent<UnityAds>().ShowAd("video");
            adCounter = 1;
        }
        else
        {
            FindObjectOfType<AdmobManager>().ShowInterstitial();
            adCounter = 0;
        }
        // Scaled time drops to a tiny rate rather than zero; the active PauseDialog also stops the
        // countdown in Update.
        Time.timeScale = 0.0001f;
        PauseDialog.SetActive(true);
    }

    public void OnResumePressed()
    {
        Time.timeScale = 1;
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);
        PauseDialog.SetActive(false);
    }

    public void OnBackPressed()
    {

    }

    public void RateUs()
    {
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);
        rateUs.SetActive(false);
        Constant.SetRateUsStatus(true);
        // The market: scheme opens the store listing for this app's own bundle identifier.
        Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
    }

    public void RateUsLater()
    {
        this.SoundManager.GetComponent<SoundManager>().PlaySound(0);
        rateUs.SetActive(false);
        // Choosing later also sets the flag, so the level-3 prompt is not offered again.
        Constant.SetRateUsStatus(true);
    }

}
