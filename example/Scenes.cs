// The game's two scenes, built in code as the editor would have saved them: each script on its object,
// its fields wired, the private [SerializeField] ones too.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
    public static void Loading()
    {
        // The Loading scene holds a single object carrying LoadingAssets. Anything that happens
        // after that is up to that script.
        Make("LoadingAssets").AddComponent<LoadingAssets>();
    }

    public static void Scene()
    {
        // Each Make call appends the new object to Host.Objects. The building order here is
        // therefore the order in which Program.Find and Program.Tap search.
        AD_IDS ids = Make("AD_IDS").AddComponent<AD_IDS>();
        ids.unityID = "1000001";
        ids.admobBannerID = "ca-app-pub-0000000000000000/1000000001";
        ids.admobInterID = "ca-app-pub-0000000000000000/1000000002";

        GameObject canvas = Make("Canvas");
        // All five menu scripts sit on the Canvas object itself, so a tap on ButtonsCode or
        // SelectLevel finds them for as long as Canvas is active.
        ButtonsCode buttons = canvas.AddComponent<ButtonsCode>();
        SelectLevel select = canvas.AddComponent<SelectLevel>();
        LevelsLockCode locks = canvas.AddComponent<LevelsLockCode>();
        RestartCode restart = canvas.AddComponent<RestartCode>();
        canvas.AddComponent<Restart>();
        // A single AudioClip is shared by both scripts.
        buttons.Click = select.Click = new AudioClip("Click");

        // The main menu panel and the showroom start active. Every other panel below is built
        // inactive.
        buttons.MainMenuPannel = Make("MainMenuPannel", canvas);
        buttons.Sound_ON_ICON = Make("Sound_ON_ICON", buttons.MainMenuPannel);
        buttons.Sound_OFF_ICON = Make("Sound_OFF_ICON", buttons.MainMenuPannel);
        buttons.MainMenuAnim = Make("MainMenuAnim", canvas);
        ActiveAnim showroom = buttons.MainMenuAnim.AddComponent<ActiveAnim>();
        // Both showroom cars start inactive. Showing either one is left to ActiveAnim, which is
        // given a Time of 3.
        showroom.Car1 = Make("Car1", buttons.MainMenuAnim, false);
        showroom.Car2 = Make("Car2", buttons.MainMenuAnim, false);
        showroom.Time = 3;
        buttons.LevelsPannel = select.Pannel = Make("LevelsPannel", canvas, false);
        // The locks run from Lock2 to Lock10, since level 1 has none. Set writes each lock into
        // the LevelsLockCode field of the same name, even when that field is private.
        for (int i = 2; i <= 10; i++)
            Set(locks, "Lock" + i, Make("Lock" + i, select.Pannel));
        buttons.PausePannel = Make("PausePannel", canvas, false);
        buttons.ExitPannel = Make("ExitPannel", canvas, false);
        buttons.InternetAvaliability = Make("InternetAvaliability", canvas, false);
        buttons.Loading = Make("Loading", canvas, false);
        select.LoadingPannel = Make("LoadingPannel", canvas, false);

        GameObject controls = Make("ControlPannel", canvas, false);
        // The three control sets are active themselves but sit under the inactive ControlPannel,
        // so they stay hidden while the panel is off. The array order is Buttons, SteeringWheel,
        // Tilt.
        controls.AddComponent<Control>().CB = new[] { Make("Buttons", controls), Make("SteeringWheel", controls), Make("Tilt", controls) };
        GameObject gas = Make("GasPedal", controls);
        gas.AddComponent<GasAnim>();
        // The Animation component prints each clip it plays, and that printed line is what the gas
        // pedal test reads.
        gas.AddComponent<Animation>();

        // Each listener object is assigned to three scripts. The first listener starts enabled and
        // the second starts disabled.
        buttons.AudioListener1 = select.AudioListener1 = restart.AudioListener1 = Make("AudioListener1");
        buttons.AudioListener1.AddComponent<AudioListener>();
        buttons.AudioListener2 = select.AudioListener2 = restart.AudioListener2 = Make("AudioListener2");
        buttons.AudioListener2.AddComponent<AudioListener>().enabled = false;
        // The game camera is a root object built inactive, so its path is its own name and not a
        // path under Canvas.
        buttons.RCCMainCamera = select.RCCMainCamera = Make("RCCMainCamera", null, false);
        RccMainCameraPosition camera = buttons.RCCMainCamera.AddComponent<RccMainCameraPosition>();
        camera.Object = buttons.RCCMainCamera.transform;
        // With these values, the tests expect a local position of (0, 3, -7) and a rotation of
        // (12, 0, 0) once the placement script has run.
        camera.Position_Y = 3;
        camera.Position_Z = -7;
        camera.Rotation_X = 12;

        for (int i = 1; i <= 10; i++)
        {
            // All ten levels are built up front and inactive. The fields L1 to L10 on SelectLevel
            // and Lev1 to Lev10 on RestartCode refer to the same ten objects.
            GameObject level = Level(i, controls);
            Set(select, "L" + i, level);
            Set(restart, "Lev" + i, level);
        }
    }

    /// <summary>
    /// Level i: the player's car, two AI cars, the start, finish, lose, AI-finish and fall triggers,
    /// the level's panels and one timed effect.
    /// </summary>
    static GameObject Level(int i, GameObject controls)
    {
        // Each level is a root named Level1 to Level10, so its children's paths begin with that
        // name, for example "Level3/StartPannel".
        GameObject level = Make("Level" + i, null, false);
        // Only the player's car is tagged "Player". The AI cars are tagged "Enemy" and "Enemy2".
        GameObject prado = Car("Prado", "Player", level);
        PradoPosition placing = prado.AddComponent<PradoPosition>();
        placing.Object = prado.transform;
        placing.Position_X = 2;
        // Each level places the car 10 units further along z. Level 4, for example, gives (2, 0,
        // 40).
        placing.Position_Z = 10 * i;
        placing.Rotation_Y = 90;
        // The AI cars sit at x = -2 and x = -6, while the player's car is at x = 2.
        GameObject enemy = AICar("EnemyCar", "Enemy", level, -2);
        GameObject enemy2 = AICar("EnemyCar2", "Enemy2", level, -6);

        // The three player triggers start inactive. Each gets a BoxCollider, because Host.Trigger
        // ignores an object without an enabled Collider.
        GameObject startPoint = Trigger("StartPoint", level, false);
        GameObject finishPoint = Trigger("FinishPoint", level, false);
        GameObject losePoint = Trigger("LosePoint", level, false);
        // One GameOver object is shared by the timer, the lose trigger and the fall trigger.
        GameObject gameOver = Make("GameOver", level, false);

        StartPannel intro = Make("StartPannel", level).AddComponent<StartPannel>();
        intro.Next = Make("Next", level, false);
        // Only the StartPannel object is active at first. Next, Start_Pannel and Time_Pannel all
        // begin inactive.
        intro.Start_Pannel = Make("Start_Pannel", level, false);
        intro.Start_Point = startPoint;
        intro.ControlButtons = controls;
        intro.Time = 3;
        intro.Time_Pannel = Make("Time_Pannel", level, false);
        GameTime timer = intro.Time_Pannel.AddComponent<GameTime>();
        timer.DisplayTime = intro.Time_Pannel.AddComponent<Text>();
        timer.GameOver = gameOver;
        // The timer writes into a Text on its own panel and starts from 60 seconds.
        timer.Seconds = 60;

        StartPoint start = startPoint.AddComponent<StartPoint>();
        start.Start_Point = startPoint;
        start.Finish_Point = finishPoint;
        // StartPoint refers both to its own trigger and to the finish trigger, and is given a
        // delay of 0.5 s.
        start.Time = 0.5f;

        FinishPoint finish = finishPoint.AddComponent<FinishPoint>();
        finish.Finish_Particle = Make("Finish_Particle", level, false);
        finish.Prado = prado;
        finish.Finsih_Point = finishPoint;
        finish.ControlPannel = controls;
        finish.YouWin = Make("YouWin", level, false);
        finish.LevelComplete = Make("LevelComplete", level, false);
        finish.LevelComplete.AddComponent<NextCode>();
        // Level i saves the key of the next level's lock, so level 1 sets "Lock2". Level 10 gets
        // no PlayerPref1, since Lock11 does not exist.
        if (i < 10)
            finishPoint.AddComponent<PlayerPref1>().Key = "Lock" + (i + 1);

        LosePoint lose = losePoint.AddComponent<LosePoint>();
        lose.Prado = prado;
        lose.Lose_Point = losePoint;
        lose.ControlPannel = controls;
        lose.YouLose = Make("YouLose", level, false);
        lose.GameOver = gameOver;

        // A single active EnemyFinish trigger carries a finish script and a destroy script for
        // each AI car, so one contact reaches all four scripts.
        GameObject enemyFinishPoint = Trigger("EnemyFinish", level, true);
        EnemyFinish enemyFinish = enemyFinishPoint.AddComponent<EnemyFinish>();
        enemyFinish.Finsih_Point = finishPoint;
        enemyFinish.Lose_Point = losePoint;
        enemyFinish.EnemyCar = enemy;
        enemyFinish.Time = 2;
        EnemyFinish2 enemyFinish2 = enemyFinishPoint.AddComponent<EnemyFinish2>();
        enemyFinish2.Finsih_Point = finishPoint;
        enemyFinish2.Lose_Point = losePoint;
        enemyFinish2.EnemyCar = enemy2;
        enemyFinish2.Time = 2;
        enemyFinishPoint.AddComponent<DestroyEnemy>().EnemyCar = enemy;
        enemyFinishPoint.AddComponent<DestroyEnemy2>().EnemyCar = enemy2;

        // The fall trigger is active from the start. It refers to the player's car and to the
        // first AI car only.
        GameOverPlayerFall fall = Trigger("Fall", level, true).AddComponent<GameOverPlayerFall>();
        fall.Player_Car = prado;
        fall.Enemy_Car = enemy;
        fall.GameOver = gameOver;

        GameObject effect = Make("Effect", level);
        // m_DetachChildren is private, so it is written by reflection. The tests expect Smoke to
        // remain as a root object after Effect is gone.
        Set(effect.AddComponent<TimedObjectDestructor>(), "m_DetachChildren", true);
        Make("Smoke", effect);
        return level;
    }

    /// <summary>
    /// An AI car, off until its CarAIActive shows it, with its AI off until then too.
    /// </summary>
    static GameObject AICar(string name, string tag, GameObject level, float x)
    {
        // The car is built active and then switched off, so it appears only when some script sets
        // it active. Its CarAIActive object is given a Time of 3.
        GameObject car = Car(name, tag, level);
        car.SetActive(false);
        // The AI controller starts disabled, while RCC_CarControllerV3 stays enabled.
        car.AddComponent<RCC_AICarController>().enabled = false;
        car.AddComponent<RCC_CarControllerV3>();
        CheckPosition placing = car.AddComponent<CheckPosition>();
        placing.Object = car.transform;
        placing.Position_X = x;
        placing.Rotation_Y = 90;
        // Each AI car gets its own starter object, named after its tag: CarAIActiveEnemy and
        // CarAIActiveEnemy2.
        CarAIActive starter = Make("CarAIActive" + tag, level).AddComponent<CarAIActive>();
        starter.AICar = car;
        starter.Time = 3;
        return car;
    }

    static GameObject Car(string name, string tag, GameObject level)
    {
        GameObject car = Make(name, level);
        car.tag = tag;
        // Host.Trigger passes the car's first Collider to OnTriggerEnter, which is why every car
        // carries this BoxCollider.
        car.AddComponent<BoxCollider>();
        car.AddComponent<Rigidbody>();
        return car;
    }

    static GameObject Trigger(string name, GameObject level, bool active)
    {
        GameObject trigger = Make(name, level, active);
        trigger.AddComponent<BoxCollider>();
        return trigger;
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        // The parent is set before the active flag. An inactive parent hides the child whatever
        // the child's own flag says.
        if (parent != null)
            gameObject.transform.parent = parent.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    static void Set(object script, string field, object value)
    {
        // Both public and private instance fields are found. A name the type lacks makes GetField
        // return null, and the call then throws.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }
}
