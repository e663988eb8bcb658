/*
 * Builds the "GamePlay 1" scene out of plain objects and components, then drives it from console
 * commands, one per line. Application.LoadLevel only marks a load as pending. Screen sees that
 * flag and calls Load, which clears the scene, rebuilds it, wakes its behaviours and runs one
 * frame, so a load asked for by "level" or by a button takes effect before the screen text is
 * built. Run parses a command, acts through SendMessage or SceneHost.Frame, and returns Screen's
 * text, which Main prints after each input line. PlayerPrefs survives a load, because Unload
 * clears only objects and coroutines.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;
using System.Text;

/// <summary>
/// The host's part for the "GamePlay 1" scene: builds it in code as the scene file would hold it,
/// runs its frames, delivers the typed button clicks and trigger contacts, and shows the screen
/// as text.
/// </summary>
public static class Program
{
    /// <summary>
    /// The only names "press" may send to the HUD. SendMessage reaches private methods too, so
    /// without this list a typed "press Update" or "press Start" would run those methods directly.
    /// </summary>
    private static readonly string[] buttons =
    {
        "CloseObjectiveDialog", "OnPausePressed", "OnResumePressed", "OnRestartPressed", "OnHomePressed",
        "OnNextPressed", "RateUs", "RateUsLater", "ShowDropObjective"
    };

    public static void Main()
    {
        // This only records the request; the Screen call below performs the load, so the first
        // printed screen already shows the built scene.
        Application.LoadLevel("GamePlay 1");
        Console.Write(Screen());
        string line;
        // ReadLine returns null at the end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
    }

    /// <summary>
    /// Carries out one typed command (level N, press NAME, wait S, enter FINISH TAG), loads any
    /// scene asked for, and returns the screen.
    /// </summary>
    public static string Run(string command)
    {
        // Repeated spaces are harmless. A blank line gives no words, so verb is "" and the command
        // falls to the unknown-command branch.
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "";
        // A non-numeric level falls through to "unknown command". No range is checked, so "level
        // 0" or "level -3" is stored as given.
        if (verb == "level" && words.Length == 2 && int.TryParse(words[1], out int level))
        {
            // As the level menu (not in this project) does.
            PlayerPrefs.SetInt("Selected_level", level);
            Application.LoadLevel("GamePlay 1");
        }
        else if (verb == "press" && words.Length == 2)
        {
            // Only an active object tagged GamePlayHud counts. After a load of any other scene
            // (MainMenu) none exists, so every press is refused.
            GameObject hud = GameObject.FindGameObjectWithTag("GamePlayHud");
            if (hud == null || Array.IndexOf(buttons, words[1]) < 0)
            {
                Console.WriteLine("no button " + words[1] + " on this screen");
            }
            else
            {
                // Calls the method on each behaviour of the HUD object (GamePlayHud and
                // RobotTransformController). A method that takes a parameter gets null. Any scene
                // load it asks for is carried out by the Screen call at the end of Run.
                hud.SendMessage(words[1], null);
            }
        }
        else if (verb == "wait" && words.Length == 2 &&
            double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
        {
            // Each frame is 1/60 of a scaled second, and the frame count is rounded: "wait 2" runs
            // 120 frames, "wait 0.005" runs none. A load requested during these frames stays
            // pending until Screen, so the remaining frames still run the current scene.
            for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
            {
                SceneHost.Frame();
            }
        }
        else if (verb == "enter" && words.Length == 3)
        {
            // Find sees only active objects, so a finish marker that has been deactivated cannot
            // be entered.
            GameObject finish = GameObject.Find(words[1]);
            // This takes the first active body with that tag in creation order; on a level where
            // car1 is active, "Player" picks car1.
            GameObject body = GameObject.FindGameObjectWithTag(words[2]);
            Collider collider = body == null ? null : body.GetComponent<Collider>();
            if (finish == null || collider == null)
            {
                Console.WriteLine("no active trigger " + words[1] + " or body tagged " + words[2]);
            }
            else
            {
                // The body's Collider goes to OnTriggerEnter on each behaviour of the finish
                // object, the argument a trigger contact would carry.
                finish.SendMessage("OnTriggerEnter", collider);
            }
        }
        else
        {
            Console.WriteLine("unknown command: " + command + " (level N, press NAME, wait S, enter FINISH TAG)");
        }
        return Screen();
    }

    /// <summary>
    /// Loads the scene asked for, if any, then shows the scene, the saved levels, the active
    /// objects, their texts, the vehicle the camera follows and the markers' angles.
    /// </summary>
    private static string Screen()
    {
        // A load requested by any command is carried out here, after that command's calls have
        // returned, so objects are never cleared under a running method.
        if (Application.isLoadingLevel)
        {
            // loadedLevelName already holds the requested scene, since LoadLevel sets it when
            // asked.
            Load(Application.loadedLevelName);
        }
        StringBuilder active = new StringBuilder();
        StringBuilder details = new StringBuilder();
        // Objects are listed in creation order, which is the order BuildGamePlay makes them.
        foreach (GameObject gameObject in SceneHost.objects)
        {
            if (!gameObject.activeSelf)
            {
                continue;
            }
            active.Append(" " + gameObject.name);
            Text text = gameObject.GetComponent<Text>();
            RCC_Camera camera = gameObject.GetComponent<RCC_Camera>();
            // A disabled Text is not shown even when its object is active.
            if (text != null && text.enabled)
            {
                details.AppendLine("  " + gameObject.name + ": " + text.text);
            }
            if (camera != null)
            {
                details.AppendLine("  camera follows: " + (camera.playerCar == null ? "nothing" : camera.playerCar.name));
            }
            if (gameObject.GetComponent<SimpleRotate>() != null)
            {
                // Yaw with one decimal, culture-independent: 40 prints as "40.0". Rotate adds
                // without wrapping, so values past 360 are printed as they are.
                details.AppendLine("  " + gameObject.name + " marker at " +
                    gameObject.transform.eulerAngles.y.ToString("0.0", CultureInfo.InvariantCulture) + " degrees");
            }
        }
        // The defaults of 1 only affect what is printed when a key has never been set.
        return "[" + Application.loadedLevelName + "] Selected_level " + PlayerPrefs.GetInt("Selected_level", 1) +
            ", unlockLevel " + PlayerPrefs.GetInt("unlockLevel", 1) + Environment.NewLine +
            "  active:" + active + Environment.NewLine + details;
    }

    /// <summary>
    /// Unloads the scene and loads the one named: "GamePlay 1" is built here, any other (MainMenu)
    /// is not in this project and stays empty. Awake, then a first frame, as Unity shows it.
    /// </summary>
    private static void Load(string scene)
    {
        // Time.timeScale and PlayerPrefs are not reset here and carry into the new scene.
        SceneHost.Unload();
        // Cleared before Awake and the first frame run, so a LoadLevel made by either stays
        // pending until the next Screen call.
        Application.isLoadingLevel = false;
        Application.bundleIdentifier = Constant.Package_Name;
        // Any other name leaves the scene empty; no HUD exists, so presses are refused.
        if (scene == "GamePlay 1")
        {
            BuildGamePlay();
        }
        // Awake runs only after every object and field is wired, so each Awake can find the
        // others. Only enabled behaviours on active objects are woken.
        SceneHost.Awake();
        // The first frame runs Start and one Update for each behaviour, so the screen shows the
        // state after Start.
        SceneHost.Frame();
    }

    /// <summary>
    /// Creation order matters: Find and FindGameObjectWithTag return the first active match, and
    /// Awake, Start and Update follow this order, so the HUD's behaviours run before City's
    /// LevelConroller.
    /// </summary>
    private static void BuildGamePlay()
    {
        GameObject hudObject = Make("GamePlayHud", true, "GamePlayHud");
        GamePlayHud hud = hudObject.AddComponent<GamePlayHud>();
        RobotTransformController controller = hudObject.AddComponent<RobotTransformController>();
        hud.JoyStick = Make("JoyStick", true, "Untagged");
        hud.PauseDialog = Make("PauseDialog", false, "Untagged");
        hud.LevelComplete = Make("LevelComplete", false, "Untagged");
        hud.LevelFail = Make("LevelFail", false, "Untagged");
        hud.rateUs = Make("rateUs", false, "Untagged");
        hud.Objectivedialog = Make("Objectivedialog", false, "Untagged");
        hud.Objective = hud.Objectivedialog.AddComponent<Text>();
        hud.TimerPanel = Make("TimerPanel", true, "Untagged");
        hud.Timer = hud.TimerPanel.AddComponent<Text>();
        hud.GameplayMusic = Make("GameplayMusic", true, "Untagged");
        hud.GameplayMusic.AddComponent<AudioSource>();
        hud.parkingFiller = Make("parkingFiller", true, "Untagged").AddComponent<Image>();
        controller.intoRobotButton = Make("intoRobotButton", true, "Untagged");
        controller.intoCarButton = Make("intoCarButton", false, "Untagged");
        controller.RCCCamera = Make("RCCCamera", true, "Untagged");
        controller.RCCCamera.AddComponent<RCC_Camera>();
        controller.CarControls = Make("CarControls", true, "Untagged");

        SoundManager sound = Make("Sound", true, "Sound").AddComponent<SoundManager>();
        // Indices 0, 1 and 2 are click, complete and fail, the order SoundManager.PlaySound
        // indexes.
        sound.sounds = new AudioSource[]
        {
            Make("ClickSound", true, "Untagged").AddComponent<AudioSource>(),
            Make("CompleteSound", true, "Untagged").AddComponent<AudioSource>(),
            Make("FailSound", true, "Untagged").AddComponent<AudioSource>()
        };
        Make("UnityAds", true, "Untagged").AddComponent<UnityAds>();
        Make("AdmobManager", true, "Untagged").AddComponent<AdmobManager>();

        LevelConroller city = Make("City", true, "Untagged").AddComponent<LevelConroller>();
        // Cars carry the tag "Player" and robots "PlayerT", the tags that "enter" looks up; only
        // car1 and robot1 start active.
        city.car1 = Make("car1", true, "Player");
        city.car2 = Make("car2", false, "Player");
        city.car3 = Make("car3", false, "Player");
        city.robot1 = Make("robot1", true, "PlayerT");
        city.robot2 = Make("robot2", false, "PlayerT");
        foreach (GameObject body in new[] { city.car1, city.car2, city.car3, city.robot1, city.robot2 })
        {
            // Every body gets a Collider, since "enter" refuses a body without one.
            body.AddComponent<Collider>();
        }

        // Finish has no Robot2; Finish2 gets robot2.
        MakeFinish("Finish", null);
        MakeFinish("Finish2", city.robot2);
    }

    /// <summary>
    /// The marker gets a SimpleRotate, which makes Screen print its angle. Its camera and path are
    /// inactive objects named after it, such as "FinishCamera" and "FinishPath".
    /// </summary>
    private static void MakeFinish(string name, GameObject robot2)
    {
        GameObject finish = Make(name, true, "Untagged");
        LevelFinish levelFinish = finish.AddComponent<LevelFinish>();
        finish.AddComponent<MeshRenderer>();
        finish.AddComponent<SimpleRotate>();
        levelFinish.AnimationCamera = Make(name + "Camera", false, "Untagged");
        levelFinish.Path2 = Make(name + "Path", false, "Untagged");
        levelFinish.Robot2 = robot2;
    }

    /// <summary>
    /// The constructor already adds the object to the scene, active and tagged "Untagged", so tag
    /// and state are set afterwards.
    /// </summary>
    private static GameObject Make(string name, bool active, string tag)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        gameObject.SetActive(active);
        return gameObject;
    }
}
