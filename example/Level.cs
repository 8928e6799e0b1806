using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds level 6, 7 or 8 as its scene wires it, and the route that is played through it: the car
/// entering each stop, the passengers reaching their triggers, the mission button, time passing.
/// </summary>
public class Level
{
    /// <summary>
    /// Every object built through Make, keyed by name; a later object with the same name replaces
    /// the entry, and the level methods and tests look objects up here, such as "GameOver" and
    /// "FinalPassenger".
    /// </summary>
    public readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// The cameras in creation order, CarCamera and AnimationCamera first; only CarCamera starts
    /// active.
    /// </summary>
    public readonly List<GameObject> Cameras = new List<GameObject>();
    /// <summary>
    /// Route points in creation order; a point's index here fixes its position in Point, and the
    /// example prints the active ones as the live points.
    /// </summary>
    public readonly List<GameObject> Points = new List<GameObject>();
    /// <summary>
    /// Steps played by Step: a label, an optional action (null where only time passes) and the
    /// seconds to run afterwards.
    /// </summary>
    public readonly List<(string What, Action Act, float Seconds)> Route = new List<(string, Action, float)>();
    public readonly GameObject PlayerObject, CarCamera, AnimationCamera;
    public readonly GameManager Manager;
    public readonly Image Image, Image2, Backgroundimage, Txtimage;

    /// <summary>
    /// Read on each access, so it follows goTomenu.characterIndex; only indexes 0 and 1 exist,
    /// because the constructor makes two cars.
    /// </summary>
    public GameObject Car => PlayerObject.transform.GetChild(goTomenu.characterIndex).gameObject;

    /// <summary>
    /// The shared objects are built before the level-specific ones, because the level methods hand
    /// PlayerObject, the cameras and Manager to their scripts.
    /// </summary>
    public Level(int number)
    {
        PlayerObject = Make("PlayerObject");
        for (int i = 0; i < 2; i++)
        {
            // Both cars carry the Player tag, a collider for trigger entries, a Rigidbody and the
            // controller flag; Car0 sits at x 0 and Car1 at x 4.
            var car = Make("Car" + i, parent: PlayerObject, tag: "Player");
            car.transform.position = new Vector3(4 * i, 0.5f, 0);
            car.AddComponent<BoxCollider>();
            car.AddComponent<Rigidbody>();
            car.AddComponent<RCC_CarControllerV3>();
        }
        CarCamera = Camera("CarCamera", true);
        AnimationCamera = Camera("AnimationCamera", false);
        // Nothing is woken while these components are added; Awake and Start first run on the
        // first frame that is run.
        Manager = Make("GameManager").AddComponent<GameManager>();
        Manager.pn_mission = Make("pn_mission").AddComponent<Button>();
        Manager.levelCompletePanel = Make("LevelCompletePanel", false);
        Manager.levelFailedPanel = Make("LevelFailedPanel", false);
        Make("MissionUI").AddComponent<MissionUI>().txtMission = Make("txtMission").AddComponent<Text>();
        Image = Make("image").AddComponent<Image>();
        Image2 = Make("image2").AddComponent<Image>();
        Backgroundimage = Make("Backgroundimage").AddComponent<Image>();
        Txtimage = Make("txtimage").AddComponent<Image>();
        // The first step has no action: its second of frames wakes and starts every script on an
        // active object, the level setup script included.
        Route.Add(("level starts", null, 1));
        // Any other number throws after the shared objects are already made.
        if (number == 6)
            Level6();
        else if (number == 7)
            Level7();
        else if (number == 8)
            Level8();
        else
            throw new ArgumentException("There are levels 6, 7 and 8.");
    }

    /// <summary>
    /// Level 6 route: the mission dialog, pickup at FirstPoint, drop at SecondPoint where the
    /// passenger walks through DropCube and DropSpot, then FinishPoint and the final scene.
    /// </summary>
    void Level6()
    {
        Setup(Make("Level6").AddComponent<Level6>(), true);

        // MissionBox is a plain trigger at the origin, not a route point, so it has no minimap
        // item and is active from the start.
        var box = Trigger<BoxCanves>("MissionBox");
        box.CartoonImage = Make("CartoonImage").AddComponent<Image>();
        box.dialogeBackground = Make("dialogeBackground").AddComponent<Image>();
        box.dialougetxt = Make("dialougetxt").AddComponent<Image>();
        box.cartoonsprite = Sprite("cartoon");
        box.othersprite = Sprite("dialogue");
        box.othersprite2 = Sprite("dialogue2");
        box.panel = Make("MissionPanel", false);
        box.cube = Make("MissionCube");
        box.PlayerObject = PlayerObject;
        // The mission button closes the panel; BoxCanves adds StartTimer to it.
        Manager.pn_mission.onClick.AddListener(box.btnClosePanels);

        // Only FirstPoint starts live; an Enter step into a later point does nothing until that
        // point is active, because TriggerEnter only reaches active objects.
        var first = Point<Level6FirstPoint>("FirstPoint", true);
        var second = Point<Level6SecondPoint>("SecondPoint", false);
        var finish = Point<Level6FinishPoint>("FinishPoint", false);
        var dropCamera = Camera("Drop1Camera", false);

        first.PlayerObject = PlayerObject;
        first.finishPoint1 = first.gameObject;
        first.finishPoint2 = second.gameObject;
        first.Cartoon1 = Make("PickupScene", false);
        first.Cartoon2 = Make("SecondPassenger", false);
        first.CarCamera = CarCamera;
        first.AnimationCamera = AnimationCamera;
        // The pickup trigger is a child of the inactive PickupScene, so the car's entry later in
        // the route reaches it only once that scene is shown.
        var pickup = Handover<LastPickupCartoon>("PickupPassenger", first.Cartoon1, AnimationCamera, first.gameObject, second.gameObject);

        second.PlayerObject = PlayerObject;
        second.finishPoint1 = second.gameObject;
        second.finishPoint2 = finish.gameObject;
        second.Cartoon1 = Make("DropScene", false);
        second.CarCamera = CarCamera;
        second.Drop1Camera = dropCamera;
        // The passenger and DropCube sit under DropScene; the passenger's collider, not the car's,
        // enters DropCube and DropSpot later in the route.
        var passenger = Passenger("DropPassenger", second.Cartoon1);
        Trigger<DropfirstCube>("DropCube", second.Cartoon1);
        var drop = Handover<LastPassnger>("DropSpot", second.Cartoon1, dropCamera, second.gameObject, finish.gameObject);
        drop.cube1Canvex = Make("cube1Canvex", false);

        finish.PlayerObject = PlayerObject;
        // FinishMarker is a separate active object, not a route point; the tests check whether a
        // stop hides it.
        finish.finishpoint = Make("FinishMarker");
        finish.Cartoon2 = FinalScene<Level6GameOver>();
        finish.CarCamera = CarCamera;
        finish.AnimationCamera = AnimationCamera;

        // The car enters MissionBox and three seconds pass with the dialog open; the next step
        // then runs the button's listeners through UnityEvent.Invoke.
        Drive(box.gameObject, 3);
        Route.Add(("mission button pressed", () => Manager.pn_mission.onClick.Invoke(), 2));
        Drive(first.gameObject);
        // Car is read here, at build time, so this step keeps the car selected then.
        Enter(pickup.gameObject, Car);
        Drive(second.gameObject);
        Enter(Objects["DropCube"], passenger);
        Enter(drop.gameObject, passenger);
        Drive(finish.gameObject);
        Enter(Objects["GameOver"], Objects["FinalPassenger"]);
    }

    /// <summary>
    /// Level 7 route: pickup at FirstPoint, drop at FinishPoint, a wait, then FinishPoint2 and the
    /// final scene.
    /// </summary>
    void Level7()
    {
        Setup(Make("Level7").AddComponent<Level7>(), false);

        var first = Point<Level7FirstPoint>("FirstPoint", true);
        var finish = Point<Level7FinishPoint>("FinishPoint", false);
        var next = Point<LevelFinishPoint2>("FinishPoint2", false);

        first.PlayerObject = PlayerObject;
        first.finishPoint1 = first.gameObject;
        first.finishPoint2 = finish.gameObject;
        first.cartoon1 = Make("PickupScene", false);
        first.carCamera = CarCamera;
        first.AnimationCamera = AnimationCamera;
        var pickup = Handover<Level7CartoonDestroy>("PickupPassenger", first.cartoon1, AnimationCamera, first.gameObject, finish.gameObject);

        finish.PlayerObject = PlayerObject;
        finish.finishpoint = finish.gameObject;
        finish.finishpoint1 = next.gameObject;
        finish.dropCartoon = Make("DropPassenger", false);
        finish.CarCamera = CarCamera;
        finish.AnimationCamera = AnimationCamera;

        next.PlayerObject = PlayerObject;
        next.finishPoint1 = next.gameObject;
        next.finishPoint2 = next.gameObject;
        next.Cartton1 = FinalScene<GameOverLevel7>();
        next.CarCamera = CarCamera;
        next.animationCamera = AnimationCamera;

        Drive(first.gameObject);
        Enter(pickup.gameObject, Car);
        // The 1 s after FinishPoint plus the 13 s and 2 s steps make 16 s, past the 15 s after
        // which the tests see FinishPoint2 become live; the split also gives the example a printed
        // line at 14 s.
        Drive(finish.gameObject, 1);
        Route.Add(("13 s pass", null, 13));
        Route.Add(("2 s pass", null, 2));
        Drive(next.gameObject);
        Enter(Objects["GameOver"], Objects["FinalPassenger"]);
    }

    /// <summary>
    /// Level 8 route: pickup at SecondPoint seen through its own camera, stops at ThirdPoint and
    /// FourthPoint with no handover trigger, then LastPoint and the final scene.
    /// </summary>
    void Level8()
    {
        Setup(Make("Level8").AddComponent<Level8>(), true);

        var second = Point<Level8SecondPoint>("SecondPoint", true);
        var third = Point<Level8thirsPoint>("ThirdPoint", false);
        var fourth = Point<Level8ForthPont>("FourthPoint", false);
        var last = Point<Level8LastPoint>("LastPoint", false);
        // With this camera the level has three; the tests expect exactly one of them active after
        // each stop.
        var pickupCamera = Camera("PickupCamera", false);

        second.PlayerObject = PlayerObject;
        second.finishPoint1 = second.gameObject;
        second.finishPoint2 = third.gameObject;
        second.women = Make("PickupScene", false);
        second.PickupCamera = pickupCamera;
        second.carCamera = CarCamera;
        var pickup = Handover<Level8CartoonDestroy>("PickupPassenger", second.women, pickupCamera, second.gameObject, third.gameObject);

        third.PlayerObject = PlayerObject;
        third.finishPoint1 = third.gameObject;
        third.finishPoint2 = fourth.gameObject;
        third.Women = Make("SecondPassenger", false);
        third.CarCamera = CarCamera;
        third.AnimationCamera = AnimationCamera;

        fourth.PlayerObject = PlayerObject;
        fourth.finishPoint1 = fourth.gameObject;
        fourth.finishPoint2 = last.gameObject;
        fourth.man = Make("ThirdPassenger", false);
        fourth.CarCamera = CarCamera;
        fourth.AnimationCamera = AnimationCamera;

        last.PlayerObject = PlayerObject;
        last.finishpoint = Make("FinishMarker");
        last.Man = FinalScene<GameoverLevel8>();
        last.CarCamera = CarCamera;
        last.animationCamera = AnimationCamera;
        // GameoverLevel8 takes more objects than the other final triggers; it is fetched by name
        // because FinalScene returns the scene, not the trigger script.
        var gameOver = Objects["GameOver"].GetComponent<GameoverLevel8>();
        gameOver.PlayerObject = PlayerObject;
        gameOver.CarCamera = CarCamera;
        gameOver.AnimationCamera = AnimationCamera;
        // DropPoint is a child of the final scene, so it stays inactive in the hierarchy until
        // that scene is shown.
        gameOver.DropPoint = Make("DropPoint", parent: last.Man);

        Drive(second.gameObject);
        Enter(pickup.gameObject, Car);
        Drive(third.gameObject);
        Drive(fourth.gameObject);
        Drive(last.gameObject);
        Enter(Objects["GameOver"], Objects["FinalPassenger"]);
    }

    /// <summary>
    /// Level6, Level7 and Level8 take the same images and sprites; Level7 has no second sprite.
    /// </summary>
    void Setup(dynamic setup, bool hasSecondSprite)
    {
        // Members are bound at run time: a script lacking one of these names throws
        // RuntimeBinderException here rather than failing to compile. Each sprite is new and
        // carries only a name, so the tests compare names.
        setup.image = Image;
        setup.image2 = Image2;
        setup.Backgroundimage = Backgroundimage;
        setup.txtimage = Txtimage;
        setup.othersprite = Sprite("mission");
        setup.background = Sprite("background");
        setup.txtsprite = Sprite("text");
        if (hasSecondSprite)
            setup.othersprite2 = Sprite("mission2");
    }

    /// <summary>
    /// A handover trigger: LastPickupCartoon, LastPassnger, Level7CartoonDestroy and
    /// Level8CartoonDestroy take the same objects.
    /// </summary>
    T Handover<T>(string name, GameObject scene, GameObject camera, GameObject pickup, GameObject drop)
        where T : MonoBehaviour, new()
    {
        // The trigger is active but sits under scene, so it fires only once scene is shown;
        // dynamic lets the four script types share these member names, and the return converts
        // back to T at run time.
        dynamic handover = Trigger<T>(name, scene);
        handover.PlayerObject = PlayerObject;
        handover.CarCamera = CarCamera;
        handover.AnimationCamera = camera;
        handover.PickupPoint = pickup;
        handover.DropPoint = drop;
        return handover;
    }

    /// <summary>
    /// Plays one step of the route, then lets its time pass.
    /// </summary>
    public void Step(int index)
    {
        // A null action is skipped, so a step can be time passing alone.
        Route[index].Act?.Invoke();
        Run(Route[index].Seconds);
    }

    /// <summary>
    /// Runs frames of a tenth of a second.
    /// </summary>
    public static void Run(float seconds)
    {
        // The frame count is seconds × 10 rounded to even: 13.5 s gives 135 frames and 0.25 s
        // gives 2. Each frame has deltaTime 0.1, so the countdown falls by 1 every 10 frames.
        for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
            Engine.RunFrame(0.1f);
    }

    /// <summary>
    /// Adds the step where the car drives up to a stop and into its trigger.
    /// </summary>
    void Drive(GameObject stop, float seconds = 2) => Enter(stop, Car, seconds, () =>
    {
        // The car is placed 3 units right of and 3 behind the stop, facing 0 and moving along z at
        // 10: FirstPoint at (50, 2, 0) puts it at (53, 0.5, -3). The tests check that the stop
        // then parks it at the point's x and z with velocity 0.
        var at = stop.transform.position;
        Car.transform.position = new Vector3(at.x + 3, Car.transform.position.y, at.z - 3);
        Car.transform.eulerAngles = new Vector3();
        Car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
    });

    /// <summary>
    /// Adds the step where "by" is inside a trigger.
    /// </summary>
    void Enter(GameObject trigger, GameObject by, float seconds = 2, Action before = null)
    {
        // The label reads like "Car0 enters FirstPoint", and the tests find steps by its ending.
        // before runs first so Drive's placement is done when the scripts see the entry; the entry
        // does nothing if the trigger's collider is disabled or its object is inactive in the
        // hierarchy.
        Route.Add(($"{by.name} enters {trigger.name}", () =>
        {
            before?.Invoke();
            trigger.GetComponent<Collider>().TriggerEnter(by.GetComponent<Collider>());
        }, seconds));
    }

    GameObject Make(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.SetParent(parent?.transform);
        // SetActive(true) on a new object changes nothing and wakes nothing; SetActive(false)
        // hides the object and its future children before any of their scripts wake.
        made.SetActive(active);
        Objects[name] = made;
        return made;
    }

    T Trigger<T>(string name, GameObject parent = null, bool active = true) where T : MonoBehaviour, new()
    {
        // The collider is added first because TriggerEnter is called on it; the script is added
        // last and returned.
        var trigger = Make(name, active, parent);
        trigger.AddComponent<BoxCollider>();
        return trigger.AddComponent<T>();
    }

    /// <summary>
    /// A route point: a trigger with a minimap item, placed higher than the car.
    /// </summary>
    T Point<T>(string name, bool live) where T : MonoBehaviour, new()
    {
        // Positions grow with the count: the first point is at (50, 2, 0), the second at (100, 2,
        // 20), the third at (150, 2, 40).
        var point = Trigger<T>(name, null, live);
        point.gameObject.AddComponent<bl_MiniMapItem>();
        point.transform.position = new Vector3(50 * (Points.Count + 1), 2, 20 * Points.Count);
        Points.Add(point.gameObject);
        return point;
    }

    GameObject Passenger(string name, GameObject scene)
    {
        // Passengers get the Cube1 tag rather than the cars' Player tag, and the collider that
        // Enter passes to a trigger.
        var passenger = Make(name, parent: scene, tag: "Cube1");
        passenger.AddComponent<BoxCollider>();
        return passenger;
    }

    /// <summary>
    /// The last scene: a passenger and the trigger that completes the level when she reaches it.
    /// </summary>
    GameObject FinalScene<T>() where T : MonoBehaviour, new()
    {
        // The names are fixed, which is why the level methods fetch "GameOver" and
        // "FinalPassenger" from Objects afterwards.
        var scene = Make("FinalScene", false);
        Passenger("FinalPassenger", scene);
        Trigger<T>("GameOver", scene);
        return scene;
    }

    GameObject Camera(string name, bool on)
    {
        // Registered so that the example and the tests can read which cameras are active.
        var camera = Make(name, on);
        Cameras.Add(camera);
        return camera;
    }

    static Sprite Sprite(string name) => new Sprite { name = name };
}
