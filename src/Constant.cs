/*
 * Holds game-wide state and settings as static members, so every scene reads and writes the same
 * values without passing references. Mutable fields carry the current run: level, health, XP,
 * per-animal kill targets and flags. String fields name PlayerPrefs keys and scenes, and fixed
 * strings supply tips and objective texts. The Set/Get pairs at the end store yes/no options in
 * PlayerPrefs as 1 or 0 under those key fields, so a value written in one scene is read back in
 * another or after a restart. GamePlayHud reads the per-level times, the pick and drop objective
 * texts, the music and rate-us flags, and the timer multiplier.
 */
using UnityEngine;

public static class Constant
{
    //levle value
    public static int Selected_Level = 0;
    /// <summary>
    /// The run state here lives only in static fields and nothing in this class writes it to
    /// PlayerPrefs, so it keeps its value across scene loads but starts again from these
    /// initializers when the app restarts.
    /// </summary>
    public static float xp = 0;
    /// <summary>
    /// Currenthealth, maxHealth, CurrentXP and MaxXp have no initializer, so they start at 0, and
    /// CurrentScene starts at null, until some other code assigns them.
    /// </summary>
    public static float Currenthealth;
    public static float maxHealth;
    public static string CurrentScene;
    public static float CurrentXP;
    public static float MaxXp;

    //player Level
    public static int Playerlevel;
    public static int TotalEnemyToKIll;

    //puppies
    public static bool IsPuppyHave = false;
    public static int currentLevel = 1;
    /// <summary>
    /// totalLevel matches the thirty texts ObjectiveLvl1 to ObjectiveLvl30, and totalEpisodeLevel
    /// matches the ten timeLevel, PickObjective and DropObjective entries that GamePlayHud maps by
    /// level number.
    /// </summary>
    public static int totalLevel = 30;
    public static int totalEpisodeLevel = 10;
    public static int NumberOfLeveUnlock = 1;
    public static int EnemyTaskLevelBase = 0;


    //Key Values
    public static string level = "Level";
    /// <summary>
    /// These strings are PlayerPrefs key names, and lookups match the exact string, so renaming one
    /// leaves anything already saved under the old name unread.
    /// </summary>
    public static string Episode = "Episode";
    public static string XP = "PlayerXP";
    public static string MaxXP = "MaxXp";
    public static string PlayerLevel = "PlayerLevel";
   /// <summary>
   /// Friend1, Friend2 and Wife are the keys for SetFriend1Status, SetFriend2Status, SetWifeStatus
   /// and their getters, each stored as 1 for true and 0 for false.
   /// </summary>
   public static string Friend1 = "friend1";
    public static string Friend2 = "friend2";
   public static string Wife = "Wife";

   public static string PuppyCount = "Puppies";
    /// <summary>
    /// Key for SetPuppiesAdult and GetPuppiesAdult.
    /// </summary>
    public static string PuppyAdult = "Adult";
    /// <summary>
    /// Backs SetMusicStatus and GetMusicStatus; GamePlayHud.Start plays the gameplay music only
    /// when GetMusicStatus is false, so a stored 1 means music off there and a never-written key
    /// means music on.
    /// </summary>
    public static string MenuMusic = "MenuMusic";
    public static string GamePlayMusic = "GamePlayMusic";
    public static string Sound = "Sound";
    /// <summary>
    /// Set to 1 by both GamePlayHud.RateUs and GamePlayHud.RateUsLater, after which the level-3
    /// rate prompt does not appear again.
    /// </summary>
    public static string RateUs = "RateUs";

    public static string PlayerCoins = "Coins";
    public static string PlayerEnergy = "PlayerEnergy";

    public static int LevelBaseCoins = 0;

    //playerEnergyKEY
    public static int Energy = 0;
    public static int MaxEnergy = 7;
    public static string EnergyTime = "sysString";
    public static string EnergyTimeInSeconds = "TimerInSeconds";

    //Next Level
    public static int NextLevelUnlockValue = 1500;


    //energy refill value
    public static int EnergyRefillValue = 1000;

    //enemy attack value
    public static int DogAttack = 20;


    //scene Nam
    public static string HomeScreen = "MainMenu";
    public static string GameplayScreen = "GamePlay";
    public static string LoadingScreen = "Loading";

    //Tips
    public static string Tip1 = "Tip: Hint if needed to get food. Find water and fullfil your thirst.";
    public static string Tip2 = "Tip: Keep collecting your food and drink water when required.";
    public static string Tip3 = "Tip: Maintain your energy & thirst as this is the key to survive.";

    //Time
    public static int timeLevel1 = 200;
    /// <summary>
    /// Each timeLevelN is the countdown for level N in whole seconds, copied into
    /// GamePlayHud.timeValue by setTimer; for example, level 3's 340 is shown as 5:40.
    /// </summary>
    public static int timeLevel2 = 200;
    public static int timeLevel3 = 340;
    public static int timeLevel4 = 260;
    public static int timeLevel5 = 220;
    public static int timeLevel6 = 200;
    public static int timeLevel7 = 200;
    public static int timeLevel8 = 200;
    public static int timeLevel9 = 210;
    public static int timeLevel10 = 240;
    /// <summary>
    /// Timer steps per second: GamePlayHud's checker adds game time times this value and drops
    /// one second each time it reaches it, whatever the frame rate.
    /// </summary>
    public static int multiplier = 60;

    //pick Objective
    public static string PickObjective1 = "Reach the marked spot to pick your Passenger.";
    public static string PickObjective2 = "Reach the marked spot to pick your Passenger.";
    public static string PickObjective3 = "Reach the marked spot to pick your Passenger.";
    public static string PickObjective4 = "Reach the Top of Parking Plaza to Pick up your Passenger";
    public static string PickObjective5 = "Reach the marked spot to pick yout Passenger.";
    public static string PickObjective6 = "Go over the containers to pick your Passenger.";
    public static string PickObjective7 = "Reach the marked spot to pick your Passenger.";
    public static string PickObjective8 = "Jump Over the Traffic to pick your Passenger.";
    public static string PickObjective9 = "Reach the Top of Parking Plaza to Pick up your Passenger";
    public static string PickObjective10 = "Take the rooftop to pick up your Passenger.";


    //Drop Objective
    public static string DropObjective1 = "Let's ride the Passenger to their Location.";
    public static string DropObjective2 = "Take your Passenger Rooftop to drop the passenger at the roof of Parking Plaza.";
    public static string DropObjective3 = "Take your Passenger Rooftop as there is Massive a Traffic Jam.";
    public static string DropObjective4 = "Let's ride the Passenger to their Location.";
    public static string DropObjective5 = "Reach the Top of Parking Plaza and Drive through it to Drop your Passenger as there is Massive a Traffic Jam.";
    public static string DropObjective6 = "Take your Passenger Rooftop as there is Massive a Traffic Jam.";
    public static string DropObjective7 = "Use the roof of building to Drop your Passenger as there is Massive a Traffic Jam.";
    public static string DropObjective8 = "Drop Your Passenger at the Roof of the Office.";
    public static string DropObjective9 = "Drop Your Passenger at the Roof of the Office.";
    public static string DropObjective10 = "Drive through Parking Plaza to Drop Your Passenger.";


    //Objective Text
    public static string ObjectiveLvl1 = "Follow the Map and reach at Desitination To Transport Robot." + "You have " + timeLevel1 + " seconds";
    /// <summary>
    /// Static field initializers run in the order written, so each timeLevelN above is already set
    /// when these texts are built: ObjectiveLvl1 ends in "You have 200 seconds". Changing a
    /// timeLevelN at runtime does not rebuild the text.
    /// </summary>
    public static string ObjectiveLvl2 = "Reach at Destination By Following Map and Park Your Loaded robot Truck." + "You have " + timeLevel2 + " seconds";
    public static string ObjectiveLvl3 = "Follow the Map and reach at Desitination To Transport Robot and Avoid Trafic."+"You have "+ timeLevel3+" seconds";
    public static string ObjectiveLvl4 = "Reach at Destination By Following Map and Park Your Loaded robot Truck."+ "You have " + timeLevel4 + " seconds";
    public static string ObjectiveLvl5 = "Follow the Map and reach at Desitination To Transport Robot."+"You have "+ timeLevel5+" seconds";
    public static string ObjectiveLvl6 = "Reach at Destination By Following Map and Park Your Loaded robot Truck."+ "You have " + timeLevel6 + " seconds";
    public static string ObjectiveLvl7 = "Follow the Map and reach at Desitination To Transport Robot and Avoid Trafic." + "You have " + timeLevel7 + " seconds";
    public static string ObjectiveLvl8 = "Reach at Destination By Following Map and Park Your Loaded robot Truck."+ "You have " + timeLevel8 + " seconds";
    public static string ObjectiveLvl9 = "Follow the Map and reach at Desitination To Transport Robots."+"You have "+ timeLevel9+" seconds";
    public static string ObjectiveLvl10 = "Reach at Destination By Following Map and Park Your Loaded robot Truck."+"You have "+ timeLevel10+" seconds";

    /// <summary>
    /// The animal counts in these texts are plain text; nothing in this class links them to the
    /// TaskToKill counters further down.
    /// </summary>
    public static string ObjectiveLvl11 = "Find your COMPANION TIGER and start your jungle hunt." +
        "Fight & kill 2 Rhino, 1 Rabbit and 1 Stag for survival";
    public static string ObjectiveLvl12 = "Fight & kill 2 Crocodile, 1 Hen and 1 Sheep for survival or be killed!";
    public static string ObjectiveLvl13 = "Fight & kill 2 Bear, 1 Zebra and 1 Stag for survival or be killed!";
    public static string ObjectiveLvl14 = "Fight & kill 2 Bull, 1 Fox and 1 Sheep for survival or be killed!";
    public static string ObjectiveLvl15 = "It’s getting difficult to survive inside the jungle now! Find " +
        "another COMPANION TIGER and Kill 2 Wolf, 2 Crocodile and 1 Stag!";
    public static string ObjectiveLvl16 = "Fight & kill 2 Bear, 2 Bull and 1 Zebra for survival or be killed!";
    public static string ObjectiveLvl17 = "Fight & kill 2 Rhino, 2 Fox and 1 Hen for survival or be killed!";
    public static string ObjectiveLvl18 = "Fight & kill 1 Panther, 2 Wolf and 1 Rabbit for survival or be killed!";
    public static string ObjectiveLvl19 = "Time to fight for your survival in the jungle. Kill 1 Panther, 2 Crocodile and 1 Sheep!";
    public static string ObjectiveLvl20 = "Time to fight for your survival in the jungle. Kill 2 Bear, 2 Bull and 2 Fox!";
    public static string ObjectiveLvl21 = "You need to raise your family now! The time has come to meet your female partner. " +
        "Find your female Partner and Kill 1 Elephant!";
    public static string ObjectiveLvl22 = "Start your hunt and let’s fight. Kill 1 Elephant and 2 Rhino or be killed!";
    public static string ObjectiveLvl23 = "Raising your little Cubs isn’t a easy task! Protect them against other wild animals." +
        "Fight and Kill 2 Panther and 2 Rhino!";
    public static string ObjectiveLvl24 = "Time to show your love for family! Protecting your little Cubs is your first priority now! " +
        "Fight and Kill 2 Panther and 1 Elephant!";
    public static string ObjectiveLvl25 = "Raising your little Cubs isn’t a easy task! Protect them against other wild animals. " +
        "Fight and Kill 2 Elephant, 2 Wolf and 2 Crocodile!";
    public static string ObjectiveLvl26 = "Now you have raised your family well to fight against other wild animals. Fight and Kill 1 Lion";
    public static string ObjectiveLvl27 = "Now attack and kill with more power!  Fight and Kill 1 Lion and 1 Elephant";
    public static string ObjectiveLvl28 = "With your family and frineds now it’s easy to hunt, fight and survive in the jungle."+
        " Fight and Kill 1 Elelephant , 2 Panther and 2 Lion ";
    public static string ObjectiveLvl29 = "Now attack and kill with more power! Your little ones are grown up now. Fight and Kill 3 Lion and 2 Rhino";
    public static string ObjectiveLvl30 = "Now attack and kill with more power! Fight and Kill 2 Elelephant , 4 Lion and 3 Panther";

    /// <summary>
    /// Second texts exist only for levels 11, 15, 21, 23, 24 and 25; every other level has a single
    /// objective text.
    /// </summary>
    public static string ObjectiveLvl11Repeat = "You already have your companion Tiger with you so begin hunting and Fight & kill 2 Rhino 1 Rabbit and 1 Stag for survival ";
    public static string ObjectiveLvl15Repeat = "You already have your companion Tiger with you so begin hunting and Fight & kill 2 Wolf, 2 Crocodile for survival ";
    public static string ObjectiveLvl21Repeat = "You already have your female partner with you so Let's complete your further tasks and Fight & kill 1 Panther and 2 Bear";
    public static string ObjectiveLvl23Repeat = "Now you have raised your family well to fight against other wild animals and Fight & kill 2 Panther and 2 Rhino";
    public static string ObjectiveLvl24Repeat = "Now you have raised your family well to fight against other wild animals and Fight & kill 2 Panther and 1 Elephant";
    public static string ObjectiveLvl25Repeat = "Now you have raised your family well to fight against other wild animals and Fight & kill 2 Elephant, 2 Wolf and 2 Crocodile";

    //Mission Complete
    public static string ObjectiveMeetFrined = "You have successfully found your companion. Now let's begin your hunting ";
    public static string ObjectiveMeetWife = "You have successfully found your female partner. Now let's begin your hunting ";

    //In App Package Name
    public static string Package_Name = "com.dalrotia.bmx.motobike.bicycle.taxi.newpublic.transport.free.simulator.games";
    /// <summary>
    /// Package_Name above is not used by GamePlayHud, whose rate link comes from
    /// Application.bundleIdentifier; the InApp_Package strings are never parsed here, so no amount
    /// is read from a name such as coins2000.
    /// </summary>
    public static string InApp_Package01 = "coins2000";
    public static string InApp_Package02 = "coins4000";
    public static string InApp_Package03 = "coins6000";
    public static string InApp_Package04 = "coins10000";
    public static string InApp_Package05 = "coins20000";
    public static string InApp_Package06 = "coins50000";
    public static string InApp_Package07 = "unlocklevels";
    public static string InApp_Package08 = "unlockepisode1";
    public static string InApp_Package09 = "unlockepisode2";
    public static string InApp_Package10 = "unlockepisode3";
    public static string InApp_Package11 = "removeads";

    
    //enemy all birds
   public static int HenTaskToKill = 0;
   /// <summary>
   /// The TaskToKill counters all start at 0 and are not saved; values left by one level remain
   /// until some code overwrites them.
   /// </summary>
   public static int RabitTaskToKill = 0;
   public static int SheepTaskToKill = 0;
   //enemy animals
    public static int StagTaskToKill = 0;
    public static int ZebraTaskToKill = 0;
    public static int CowTaskToKill = 0;
    public static int crocodileTaskToKill = 0;
    public static int WolfTaskToKill = 0;
    public static int BearTaskToKill = 0;
    public static int ElephantTaskToKill = 0;
    public static int RhinoTaskToKill = 0;
    public static int FoxTaskToKill = 0;
    public static int PantherTaskToKill = 0;
    public static int LionTaskToKill = 0;

    //puppy count
    public static int puppyCount = 0;

    //playerXP
    public static float PayerCurrentXP = 0;

    //bools
    public static bool Isnext = false;
    /// <summary>
    /// Isnext, above, is set to true by GamePlayHud.OnNextPressed before it reloads the gameplay
    /// scene, and PayerCurrentXP is reset to 0 by OnRestartPressed; being static, both outlive that
    /// reload.
    /// </summary>
    public static bool IsAdDisplayed = false;
    public static bool IsNeXtLevelUnlock = false;
    public static bool IsFirstTimeEnergyDeduct = false;
    public static bool IsWaterDrank = false;
    public static bool IsDialogShow = false;
    public static bool isPlayerAttack = false;
   public static bool IsPlayerCanMove = false;

   /// <summary>
   /// Writes 1 for true and 0 for false; no PlayerPrefs.Save is called, so the value reaches disk
   /// when Unity next saves PlayerPrefs, such as on a normal quit.
   /// </summary>
   public static void SetPuppiesAdult(bool state)
    {
        PlayerPrefs.SetInt(Constant.PuppyAdult, state ? 1 : 0);
    }
    /// <summary>
    /// Only a stored 1 gives true; a missing key reads as 0, and any other number also gives false,
    /// so the answer is false until the first Set.
    /// </summary>
    public static bool GetPuppiesAdult()
    {
        int savedValue = PlayerPrefs.GetInt(Constant.PuppyAdult);
        if (savedValue == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void SetFriend1Status(bool state)
    {
        PlayerPrefs.SetInt(Constant.Friend1, state ? 1 : 0);
    }
    /// <summary>
    /// Same 1/0 rule as GetPuppiesAdult: false until SetFriend1Status(true) has run.
    /// </summary>
    public static bool Getfriend1Status()
    {
        int savedValue = PlayerPrefs.GetInt(Constant.Friend1);
        if (savedValue == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void SetFriend2Status(bool state)
    {
        PlayerPrefs.SetInt(Constant.Friend2, state ? 1 : 0);
    }
    /// <summary>
    /// False until SetFriend2Status(true) has stored a 1.
    /// </summary>
    public static bool Getfriend2Status()
    {
        int savedValue = PlayerPrefs.GetInt(Constant.Friend2);
        if (savedValue == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void SetWifeStatus(bool state)
    {
        PlayerPrefs.SetInt(Constant.Wife, state ? 1 : 0);
    }
    /// <summary>
    /// False until SetWifeStatus(true) has stored a 1.
    /// </summary>
    public static bool GetWifeStatus()
    {
        int savedValue = PlayerPrefs.GetInt(Constant.Wife);
        if (savedValue == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void SetMusicStatus(bool state)
    {
        PlayerPrefs.SetInt(Constant.MenuMusic, state ? 1 : 0);
    }
    /// <summary>
    /// A never-written key gives false, which GamePlayHud.Start treats as music on.
    /// </summary>
    public static bool GetMusicStatus()
    {
        int savedValue = PlayerPrefs.GetInt(Constant.MenuMusic);
        if (savedValue == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void SetSoundStatus(bool state)
    {
        PlayerPrefs.SetInt(Constant.Sound, state ? 1 : 0);
    }
    /// <summary>
    /// False when the Sound key has never been written.
    /// </summary>
    public static bool GetSoundStatus()
    {
        int savedValue = PlayerPrefs.GetInt(Constant.Sound);
        if (savedValue == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void SetRateUsStatus(bool state)
    {
        PlayerPrefs.SetInt(Constant.RateUs, state ? 1 : 0);
    }
    /// <summary>
    /// GamePlayHud.ShowLevelComplete shows the rate prompt after level 3 only while this is false.
    /// </summary>
    public static bool GetRateUsStatus()
    {
        int savedValue = PlayerPrefs.GetInt(Constant.RateUs);
        if (savedValue == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

}
