// The start. It does the engine's part for the game's scripts, which Unity would run: it lays out each level's
// objects in code (no scene files), sends the scripts the engine's messages through the stand-in in stubs/,
// presses the buttons by calling their handlers and prints what each job did.
using System;
using UnityEngine;
using UnityStandardAssets.Utility;

/// <summary>
/// Each level hangs under one root object, and the fields below always point at the level last
/// loaded, so every helper builds into that level.
/// </summary>
public static class Program
{
    /// <summary>
    /// level is the root that Place parents to; screen is that level's level-complete screen, whose
    /// activeSelf the prints report as "level complete".
    /// </summary>
    static GameObject level, screen;
    /// <summary>
    /// The current level's controller, whose gameObject the drill and the painter are given.
    /// </summary>
    static GameController game;

    // Sets the finished level inactive and loads the next, with its screens handler and game controller.
    static void Load(string name)
    {
        // Deactivating the old root makes its whole subtree inactive in hierarchy, so tag
        // searches, FindObjectOfType, Camera.main and Raycast stop seeing the earlier level's
        // objects; on the first call there is no root yet.
        level?.SetActive(false);
        // Must be set before Place runs, since Place parents each new object to it.
        level = new GameObject(name);
        // Placed inactive, so "level complete" prints False until something activates it.
        screen = Place("LevelComplete", active: false);
        // Adding the handler to an active object sends Awake at once, making it the static
        // Instance; the screen is assigned right after, and LevelDidCompleted reads it only when
        // called.
        Make<GameplayScreensHandler>("Screens").LevelCompleteScreen = screen;
        game = Make<GameController>("GameController");
    }

    /// <summary>
    /// The parent is set before SetActive, so an inactive placement is inactive in hierarchy from
    /// the start.
    /// </summary>
    static GameObject Place(string name, string tag = "Untagged", bool active = true)
    {
        GameObject placed = new GameObject(name) { tag = tag };
        placed.transform.parent = level.transform;
        placed.SetActive(active);
        return placed;
    }

    /// <summary>
    /// Objects from Make are always active, so scripts added here get Awake and OnEnable before the
    /// caller has set any of their fields, and Start has to be sent by hand later.
    /// </summary>
    static T Make<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        return Place(name, tag).AddComponent<T>();
    }

    /// <summary>
    /// The collider sits on a child named Entrance and is tagged Entrance unless told otherwise;
    /// the vehicle's name is on its parent object.
    /// </summary>
    static Collider Entrance(string vehicle, string tag = "Entrance")
    {
        Collider entrance = Make<BoxCollider>("Entrance", tag);
        entrance.transform.parent = Place(vehicle).transform;
        return entrance;
    }

    /// <summary>
    /// A patch at (x, 0, z) with a unit box collider, so it spans x±0.5, y±0.5 and z±0.5; its
    /// material's colour starts at the default, alpha 0.
    /// </summary>
    static Collider Patch(float x, float z)
    {
        MeshRenderer patch = Make<MeshRenderer>("PaintPatch", "PaintPatch");
        patch.transform.position = new Vector3(x, 0, z);
        return patch.gameObject.AddComponent<BoxCollider>();
    }

    static float Alpha(Collider patch)
    {
        return patch.GetComponent<MeshRenderer>().material.color.a;
    }

    public static void Main()
    {
        Load("Town");
        // Make has already sent Awake and OnEnable while the camera and button fields were still
        // null; the OnEnable sent again below, once they are wired, is the one whose result is
        // printed.
        ControlVehicleCharacter player = Make<ControlVehicleCharacter>("Character");
        GameObject cam = player.MainCam = Place("MainCam");
        SmoothFollow follow = cam.AddComponent<SmoothFollow>();
        RCC_Camera rcc = cam.AddComponent<RCC_Camera>();
        // Only the RCC camera starts disabled; the follow camera keeps the default enabled.
        rcc.enabled = false;
        player.JoystickCharacter = Place("Joystick");
        player.RCCCanvas = Place("RCCCanvas", active: false);
        player.EnterButton = Place("Enter", active: false);
        player.ExitButton = Place("Exit", active: false);
        BrushRotator[] brushes = { Make<BrushRotator>("Brush"), Make<BrushRotator>("Brush") };
        foreach (BrushRotator brush in brushes)
        {
            brush.rotationSpeed = 5;
            // The engine in stubs/ never sends Start or Update itself, so each is sent by hand,
            // here before the character has entered any vehicle.
            brush.SendMessage("Start");
            brush.SendMessage("Update");
        }
        // An entrance without the Entrance tag; the Enter button state is captured right after,
        // before the tagged entrances below can change it.
        player.SendMessage("OnTriggerEnter", Entrance("Truck", "Untagged"));
        string untagged = $"Untagged: Enter {player.EnterButton.activeSelf}";
        // Two tagged entrances in a row; the print shows which vehicle the static CurrentVehicle
        // holds after both.
        player.SendMessage("OnTriggerEnter", Entrance("CleaningMachine"));
        player.SendMessage("OnTriggerEnter", Entrance("Crane"));
        Console.Write($"{untagged}; CleaningMachine, Crane: {ControlVehicleCharacter.CurrentVehicle.name}, Enter {player.EnterButton.activeSelf}");
        // Entrance builds a new Crane collider here, not the one entered above.
        player.SendMessage("OnTriggerExit", Entrance("Crane"));
        Console.WriteLine($"; left: Enter {player.EnterButton.activeSelf}");

        player.SendMessage("OnEnable");
        Console.Write($"Loaded: follow {follow.enabled}, RCC {rcc.enabled}");
        // Button handlers are called directly, as pressing the button would.
        player.EnterVehicle();
        Console.Write($"; in: follow {follow.enabled}, RCC {rcc.enabled}, character {player.gameObject.activeSelf}");
        foreach (BrushRotator brush in brushes)
            brush.SendMessage("Update");
        player.ExitVehicle();
        brushes[0].SendMessage("Update");
        Console.WriteLine($"; back: follow {follow.enabled}, RCC {rcc.enabled}, joystick {player.JoystickCharacter.activeSelf}, canvas {player.RCCCanvas.activeSelf}");
        // Transform.Rotate in stubs/ adds to eulerAngles, so each printed y is the sum of every
        // turn across the three rounds.
        Console.WriteLine($"Brushes before, while and after driving the cleaning machine: {brushes[0].transform.eulerAngles.y}, {brushes[1].transform.eulerAngles.y} degrees");

        DragMouseConfig config = Make<DragMouseConfig>("DragMouseConfig");
        // The first call comes while no active object has a DragMouseOrbit, the second after one
        // is added to the active MainCam; only the orbit's distance after both calls is printed.
        config.SetDistance();
        DragMouseOrbit orbit = cam.AddComponent<DragMouseOrbit>();
        config.SetDistance();
        Console.WriteLine($"No orbit camera: nothing set; orbit distance {orbit.distance}");

        // Deactivates Town, so the character, its cameras and its entrances are no longer found by
        // lookups.
        Load("Quarry");
        ExcavatorControllsDigging digging = Make<ExcavatorControllsDigging>("Excavator");
        DiggCheckScale bucket = Make<DiggCheckScale>("Bucket");
        bucket.ExcavatorController = digging.gameObject;
        // The rock prefab starts kinematic with its collider disabled; the scoop prints report the
        // dropped copy's Rigidbody and collider states.
        Rigidbody rock = Make<Rigidbody>("Rocks");
        rock.isKinematic = true;
        rock.gameObject.AddComponent<BoxCollider>().enabled = false;
        bucket.RockInstantiatePrefab = rock.gameObject;
        // Named Bucket too; this is the spawn point, and the rocks are read below as its first
        // child.
        bucket.RockInstantiatePosObj = Place("Bucket");
        Collider patch = Make<MeshCollider>("DigPatch", "DigPatch");
        bucket.ScalingPatch = patch.gameObject;
        Collider trailer = Make<BoxCollider>("Trailer", "BackTrailer");
        // Start is sent only after the prefab, spawn point and patch are set.
        bucket.SendMessage("Start");
        for (int scoop = 1; scoop <= 3; scoop++)
        {
            bucket.SendMessage("OnTriggerEnter", patch);
            string line = $"Scoop {scoop}: trigger {patch.isTrigger}";
            digging.PickUpHand();
            bucket.SendMessage("OnTriggerStay", patch);
            bucket.SendMessage("OnTriggerStay", patch);
            // Transform.parent in stubs/ removes a child from its old parent's list, so once
            // earlier rocks have moved to the trailer, index 0 holds this scoop's rocks.
            Transform rocks = bucket.RockInstantiatePosObj.transform.GetChild(0);
            // On the first scoop the trailer is entered while the hand is still up, and the rocks'
            // parent is recorded before the drop.
            if (scoop == 1)
            {
                bucket.SendMessage("OnTriggerEnter", trailer);
                line += $"; not dropped: rocks on {rocks.parent.name}";
            }
            digging.DropDownHand();
            bucket.SendMessage("OnTriggerEnter", trailer);
            // The expected patch heights, 0.85 after the first scoop and 0.55 after the third,
            // fall by 0.15 a scoop.
            bucket.SendMessage("OnTriggerExit", patch);
            Console.WriteLine(line + $"; dropped: rocks in {rocks.parent.name}, kinematic {rocks.GetComponent<Rigidbody>().isKinematic}, collider {rocks.GetComponent<BoxCollider>().enabled}; patch {patch.transform.localScale.y:0.00}, trigger {patch.isTrigger}, shown {patch.gameObject.activeSelf}; level complete {screen.activeSelf}");
        }

        Load("Street");
        DrillingObj drill = Make<DrillingObj>("Drill");
        drill.GameControllerObj = game.gameObject;
        Collider[] roads = { Make<BoxCollider>("CrackedRoad", "CrackedRoad"), Make<BoxCollider>("CrackedRoad", "CrackedRoad") };
        // Sent before DrillButtonDown, while the static DrillNow is still false, so the printed
        // height shows what a stay does without the button.
        drill.SendMessage("OnTriggerStay", roads[0]);
        Console.WriteLine($"Released: height {roads[0].transform.localScale.y}");
        // DrillNow is static and is never released here, so it stays true in the later levels too.
        game.DrillButtonDown();
        foreach (Collider road in roads)
        {
            // A thin road, so it is gone in a few steps; the loop counts OnTriggerStay messages
            // until the road's object is inactive.
            road.transform.localScale = new Vector3(1, 0.0105f, 1);
            // The dust is a child of the road, and its activeSelf is printed, so it can read True
            // even after the road itself is deactivated.
            GameObject dust = Place("Dust", active: false);
            dust.transform.parent = road.transform;
            int steps = 0;
            for (; road.gameObject.activeSelf; steps++)
                drill.SendMessage("OnTriggerStay", road);
            Console.Write($"Drilled: gone after {steps} steps, dust {dust.activeSelf}");
            // Exit is still delivered, since SendMessage in stubs/ does not check whether an
            // object is active.
            drill.SendMessage("OnTriggerExit", road);
            // FindGameObjectsWithTag skips inactive objects, so after the first road only the
            // second still counts as cracked.
            Console.WriteLine($", left: dust {dust.activeSelf}; level complete {screen.activeSelf}");
        }

        Load("Square");
        PainterRoll roller = Make<PainterRoll>("Roller");
        // Near spans x -0.5 to 0.5 and z 9.5 to 10.5, far spans x 4.5 to 5.5 and z 29.5 to 30.5,
        // and rolled lies off to the side, out of every ray cast here.
        Collider near = Patch(0, 10), far = Patch(5, 30), rolled = Patch(-50, 10);
        for (int frame = 0; frame < 501; frame++)
            roller.SendMessage("OnTriggerStay", rolled);
        Console.WriteLine($"Roller, 501 frames: alpha {Alpha(rolled)}");
        // Camera.main in stubs/ is the first enabled live camera tagged MainCamera; it sits at the
        // origin until moved below.
        Camera main = Make<Camera>("MainCamera", "MainCamera");
        RayCastPaint painter = Make<RayCastPaint>("Painter");
        // speedFade 25 times the fixed Time.deltaTime of 0.02 is 0.5, the step between the near
        // patch's expected alphas 0, 0.5 and 1.
        painter.speedFade = 25;
        painter.GameControllerObj = game.gameObject;
        painter.PaintBrushObj = Place("PaintBrush");
        painter.MapCamera = Place("MapCamera");
        painter.VehcilesAI = new[] { Place("Car") };
        painter.WalkersAI = new[] { Place("Walker") };
        // Set before Start is sent, since the Start print reads the third of them.
        game.Vehicles = new[] { Place("Excavator"), Place("Truck"), Place("CleaningMachine") };
        painter.SendMessage("Start");
        Console.WriteLine($"Start hid: map camera {!painter.MapCamera.activeSelf}, vehicles {!game.Vehicles[2].activeSelf}, AI {!painter.WalkersAI[0].activeSelf}");
        // The ray starts at the camera plus (x, 0, 0) and runs along +Z: at x -5 it misses all
        // three patches, at x 5 only far lies on it, 29.5 away, and at x 0 it meets near at z 9.5,
        // the z of the printed brush.
        foreach (float x in new[] { -5f, 5f, 0, 0, 0 })
        {
            Input.mousePosition = new Vector3(x, 0, 0);
            painter.SendMessage("Update");
            Console.WriteLine($"Pointer x {x}: alphas {Alpha(near)}, {Alpha(far)}; brush x {painter.PaintBrushObj.transform.position.x}, z {painter.PaintBrushObj.transform.position.z}; level complete {screen.activeSelf}");
        }
        roller.SendMessage("OnTriggerStay", near);
        Console.WriteLine($"Roller, opaque: alpha {Alpha(near)}");
        // From z 15, near lies behind the ray's start and is missed, while far is met at 29.5 - 15
        // = 14.5 instead of 29.5.
        main.transform.position = new Vector3(0, 0, 15);
        Input.mousePosition = new Vector3(5, 0, 0);
        for (int frame = 0; frame < 3; frame++)
            painter.SendMessage("Update");
        Console.WriteLine($"Camera closer: far alpha {Alpha(far)}; level complete {screen.activeSelf}");

        // Vungle in stubs/ caches no ad before init, so the first show finds none; after
        // Initialize, each play caches the next, so each later show finds one.
        Console.WriteLine($"Before Initialize: cached {VungleAdHandler.HasCachedAd()}");
        VungleAdHandler.ShowVideoAd();
        VungleAdHandler.Initialize();
        Console.WriteLine($"After: cached {VungleAdHandler.HasCachedAd()}");
        VungleAdHandler.ShowVideoAd();
        VungleAdHandler.ShowVideoAdIncentivized();
        VungleAdHandler.ShowVideoAdCustomized();
    }
}
