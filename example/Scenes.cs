// The engine's part: builds each scene from the game's real classes, with the objects, names, tags
// and inspector fields that the scripts look up, as Unity would load the scene files. There is no
// art: an object stands where a model, panel or sound would be.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Build order: 0 Splash, 1 MainMenu, 2..21 Level 1..Level 20.</summary>
    public static void Register()
    {
        Engine.RegisterScene("Splash", () => Add<Splash>("Splash"));
        Engine.RegisterScene("MainMenu", MainMenu);
        for (int n = 1; n <= 20; n++) Engine.RegisterScene("Level " + n, Level);
    }

    /// <summary>Plays frames of a tenth of a second for the given real seconds.</summary>
    public static void Run(float seconds)
    {
        for (int i = 0; i < System.Math.Round(seconds * 10); i++) Engine.Frame(0.1f);
    }

    static GameObject Obj(string name, bool active = true, GameObject parent = null)
    {
        var gameObject = new GameObject(name);
        if (parent != null) gameObject.transform.parent = parent.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    static GameObject[] Objs(string name, int count, bool active = true) =>
        Enumerable.Range(0, count).Select(i => Obj(name + i, active)).ToArray();

    static T Add<T>(string name, bool active = true) where T : Component, new() => Obj(name, active).AddComponent<T>();

    static Button Btn(string name)
    {
        var button = Add<Button>(name);
        button.gameObject.AddComponent<Image>();
        return button;
    }

    /// <summary>An object that other objects touch, found by its tag.</summary>
    static GameObject Tagged(string name, string tag, Vector3 position)
    {
        var gameObject = Obj(name);
        gameObject.tag = tag;
        gameObject.transform.position = position;
        gameObject.AddComponent<BoxCollider>();
        return gameObject;
    }

    static Camera[] Cameras(string name) => Enumerable.Range(0, 3).Select(i => Add<Camera>(name + i)).ToArray();

    /// <summary>The GameManager with the objects that it uses in every scene.</summary>
    static GameManager Manager(GameObject[] cars)
    {
        var gm = Add<GameManager>("GameManager");
        gm.gameObject.AddComponent<AudioSource>();
        gm.PlayerCar1 = cars[0];
        gm.PlayerCar2 = cars[1];
        gm.PlayerCar3 = cars[2];
        Add<forparticles>("forparticles").enabled = false;
        gm.musicContainer = Add<AudioSource>("Music").gameObject;
        gm.musicContainer1 = Add<AudioSource>("Music1").gameObject;
        gm.trainHornSoundContainer = Add<AudioSource>("TrainHorn").gameObject;
        gm.soundsContainer = Obj("Sounds");
        gm.sound = new[] { Obj("SoundOff", false), Obj("SoundOn") };
        gm.music = new[] { Obj("MusicOff", false), Obj("MusicOn") };
        gm.s1 = Obj("s1");
        gm.s2 = Obj("s2");
        gm.s3 = Obj("s3");
        gm.mainmenu = Obj("MainMenuPanel");
        gm.MenuUI = new[] { gm.mainmenu };
        gm.gameplay = Obj("Gameplay");
        gm.Timer = Obj("Timer");
        gm.gamepause = Obj("PausePanel", false);
        gm.watchvideo = Obj("WatchVideo", false);
        gm.IHL = new[] { Obj("IHL") };
        gm.NearMissAnimation = Obj("NearMiss", false);
        gm.nearMissText = Add<Text>("NearMissText");
        gm.HighNearMissText = Add<Text>("HighNearMissText");
        gm.CrowsCameras = Cameras("CrowdCamera");
        gm.CrowsCameras2 = Cameras("CrowdCameraB");
        gm.CrowsCameras3 = Cameras("CrowdCameraC");
        return gm;
    }

    static void MainMenu()
    {
        var cars = Objs("Car", 3);
        for (int i = 0; i < 3; i++) cars[i].transform.position = new Vector3(290 + 10 * i, 0, 0);
        var gm = Manager(cars);
        gm.main = Obj("Main");
        gm.menupanel = Obj("MenuPanel");
        gm.store = Obj("Store", false);
        gm.soundSetting = Obj("Settings", false);
        gm.QuitDialog = Obj("QuitDialog", false);
        gm.madeby = Obj("MadeBy", false);
        gm.levelselectionpanel = Obj("LevelSelection", false);
        gm.LockLevelBtn = Enumerable.Range(0, 21).Select(i => Obj("Lock" + i, i >= 2 && i != 11)).ToArray();
        gm.Interect = Enumerable.Range(0, 21).Select(i => Btn("LevelButton" + i)).ToArray();
        for (int i = 0; i < 21; i++) gm.Interect[i].interactable = !gm.LockLevelBtn[i].activeSelf;

        var store = Add<StoreManager>("StoreManager");
        store.Bike1 = cars[0];
        store.Bike2 = cars[1];
        store.Bike3 = cars[2];
        store.CurrentBikeAtDisplay = 1;
        store.PositionCube = Obj("PositionCube");
        store.BikeLock = Add<Image>("BikeLock");
        store.pricebar = Obj("PriceBar");
        store.carSeletion = Obj("CarSelection", false);
        store.levelselection = gm.levelselectionpanel;
        store.modeselection = Obj("ModeSelection", false);
        store.stuntlevelselevtion = Obj("StuntLevelSelection", false);
        store.TotalCashText = Add<Text>("TotalCash");
        store.CarPriceText = Add<Text>("CarPrice");
        store.spriteNext = new Sprite { name = "Next" };
        store.spriteBuy = new Sprite { name = "Buy" };
        store.buttonNext = Btn("NextButton");

        var ui = Add<UIManager>("UIManager");
        ui.Mission = Objs("Mission", 3, false);
        ui.PlayButton = Obj("PlayButton", false);
        ui.LevelSelectionCnvas = gm.levelselectionpanel;
        ui.MenuCnvas = gm.mainmenu;

        Add<adInitialize>("AdInitialize");
        var look = Add<SmoothMouseLook>("MenuCamera");
        look.gameObject.AddComponent<Camera>();
        look.transform.position = new Vector3(295, 3, -12);
        look.Look_At = cars[1].transform;
        Add<carrotation>("Turntable");
        var traffic = Add<HurdleMove>("MenuTraffic");
        traffic.speed = 0.05f;
        traffic.transform.position = new Vector3(260, 0, 30);
        traffic.lookAt = cars[0].transform;
    }

    static void Level()
    {
        var ground = Tagged("Ground", "Ground", new Vector3(-80, -4, 0)).GetComponent<Collider>();
        var failed = Obj("LevelFailed", false);
        var complete = Obj("LevelComplete", false);
        var rampText = Add<Text>("RampText");
        var jumpOver = Add<Text>("JumpOverText");
        var carCamera = Add<Camera>("CarCamera", false).gameObject;
        var signs = Objs("StopSign", 3, false);
        var rampPrefab = Engine.Prefab("Ramp");
        rampPrefab.tag = "ramp1";
        rampPrefab.AddComponent<BoxCollider>();
        rampPrefab.AddComponent<destroyRamp>();

        var cars = new GameObject[3];
        var wheels = new WheelCollider[3];
        var points = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            var car = cars[i] = Obj("PlayerCar" + (i + 1), false);
            car.tag = "Player";
            car.transform.position = new Vector3(-80, -3.5f, 0);
            car.AddComponent<Rigidbody>();
            car.AddComponent<BoxCollider>();
            var dead = car.AddComponent<DeadTrigger>();
            dead.levelfailed = failed;
            dead.levelComplete = complete;
            dead.ramptext = rampText;
            dead.jumpOverText = jumpOver;
            dead.Cemara = carCamera;
            dead.stop = signs[0];
            dead.stop1 = signs[1];
            dead.stop2 = signs[2];
            wheels[i] = Obj("Wheel", true, car).AddComponent<WheelCollider>();
            wheels[i].ground = ground;
            points[i] = Obj("RampPoint", true, car).transform;
            points[i].localPosition = new Vector3(0, 0, 8);
        }
        var ramps = Add<ramp>("RampGenerator");
        ramps.koi = rampPrefab;
        ramps.fl = wheels[0];
        ramps.fl2 = wheels[1];
        ramps.fl3 = wheels[2];
        ramps.C1 = points[0];
        ramps.C2 = points[1];
        ramps.C3 = points[2];

        Manager(cars);
        var ui = Add<UIManager>("UIManager");
        ui.JumpOverText = jumpOver.gameObject;
        ui.LevelCompleteDialog = Obj("LevelCompleteDialog", false);
        ui.Player = cars[0];

        var hurdles = Add<Hurdle_Generator>("HurdleGenerator");
        hurdles.StartCars = Objs("StartCar", 3);
        hurdles.StartCarsPos = Objs("StartCarPos", 6);
        for (int i = 0; i < 6; i++) hurdles.StartCarsPos[i].transform.position = new Vector3(-80, -3.5f, 50 + 20 * i);
        hurdles.RampImage = Btn("RampButton").gameObject;
        hurdles.RestPanel = Obj("RestPanel", false);

        var demo = Add<Demo>("Demo");
        demo.demo = true;
        demo.tiltDemo = Obj("TiltDemo", false);
        demo.RampDemo = Obj("RampDemo");
        demo.Bike = cars[0];
        demo.demoCollider = Add<BoxCollider>("DemoCollider").gameObject;

        Add<TrainTrigger>("TrainTrigger").Train = Obj("Train");
        Add<GroundTrigger1>("GroundTrigger1");
        Add<GroundTrigger2>("GroundTrigger2");
        var follow = Add<SmoothFollow>("MainCamera");
        follow.gameObject.AddComponent<Camera>();
        follow.target = cars[0].transform;

        var hurdle = Add<HurdleMove>("Hurdle");
        hurdle.speed = 0.2f;
        hurdle.transform.position = new Vector3(-80, -3.5f, 120);
        Tagged("HurdleBody", "hurdel", hurdle.transform.position).transform.parent = hurdle.transform;
        Tagged("Destroyer", "Destroyer", new Vector3(-80, -3.5f, -50));
        Tagged("Finish", "levelcomplete", new Vector3(-80, -3.5f, 400));
        Tagged("Gameover", "gameover", new Vector3(-80, -30, 0));
    }
}
