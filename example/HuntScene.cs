using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The treasure-hunt scene, built in code from the real scripts as the editor's scene would hold
/// them. The waypoints run Tutorial, 1, 2, 3 around the chests Four, Two, One, Three, then Exit.
/// </summary>
public class HuntScene {
    public GameObject PlayerObject, Camera, WaypointTut, WaypointExit, WaypointParent, Map, Door, ExitArea, Canvas, Events;
    public List<GameObject> Waypoints = new List<GameObject>();
    public Dictionary<Chests, GameObject> Chests = new Dictionary<Chests, GameObject>();
    public Animator Fade;
    public AudioSource Music, Ambient;
    public AudioClip FoundSound = new AudioClip(), ExitSound = new AudioClip();

    public HuntScene ()
    {
        PlayerObject = Make("Player", new Vector3(0, 1.8f, 0));
        PlayerObject.AddComponent<Player>();
        PlayerObject.AddComponent<BoxCollider>();
        Camera = Child(PlayerObject, "Camera");
        Camera.tag = "MainCamera";
        Camera.AddComponent<UnityEngine.Camera>();
        Camera.AddComponent<OpenDiveSensor>();
        Camera.AddComponent<DiveMouseLook>();
        Child(PlayerObject, "Character").AddComponent<Animator>();
        Make("Cursor", new Vector3()).AddComponent<Image>().gameObject.AddComponent<CursorLoad>();

        WaypointTut = Waypoint("Waypoint Tutorial", new Vector3(0, 0, 4));
        WaypointParent = Make("Waypoints", new Vector3());
        Vector3[] spots = { new Vector3(6, 0, 8), new Vector3(0, 0, 12), new Vector3(-6, 0, 8) };
        for (int i = 0; i < spots.Length; i++)
        {
            Waypoints.Add(Waypoint("Waypoint " + (i + 1), spots[i]));
            Waypoints[i].transform.parent = WaypointParent.transform;
        }
        WaypointParent.AddComponent<global::Waypoints>().WaypointGameObjects = new List<GameObject>(Waypoints);
        WaypointExit = Waypoint("Waypoint Exit", new Vector3(-6, 0, 2));
        Neighbours(WaypointTut, Waypoints[0]);
        Neighbours(Waypoints[0], Waypoints[1], WaypointTut);
        Neighbours(Waypoints[1], Waypoints[0], Waypoints[2]);
        Neighbours(Waypoints[2], Waypoints[1], WaypointExit);
        Neighbours(WaypointExit, Waypoints[2]);

        Map = Make("Map", new Vector3());
        Map.AddComponent<SpriteRenderer>();
        Map.AddComponent<MapSprite>();
        Door = Make("Exit Door", new Vector3(-7, 0, 0));
        Door.AddComponent<Animator>();
        Door.AddComponent<AudioSource>();
        Exit exit = Door.AddComponent<Exit>();
        exit.doorAnimator = Door.GetComponent<Animator>();
        exit.exitWaypoint = WaypointExit;
        exit.exitSound = ExitSound;

        // Made in the order they are dug, as each chest's Update takes over the dig icon in turn.
        Chest(global::Chests.Four, new Vector3(1, 0, 5));
        Chest(global::Chests.Two, new Vector3(7, 0, 9));
        Chest(global::Chests.One, new Vector3(-1, 0, 13));
        Chest(global::Chests.Three, new Vector3(-7, 0, 9));
        foreach (GameObject chest in Chests.Values)
        {
            OpenChest open = chest.GetComponent<OpenChest>();
            open.Chest1 = Chests[global::Chests.One];
            open.Chest2 = Chests[global::Chests.Two];
            open.Chest3 = Chests[global::Chests.Three];
            open.Chest4 = Chests[global::Chests.Four];
            open.Waypoints = WaypointParent;
            open.WaypointTut = WaypointTut;
            open.WaypointExit = WaypointExit;
            open.triggerExit = exit;
            open.AC = FoundSound;
        }

        Canvas = Make("Fade Canvas", new Vector3());
        Canvas.SetActive(false);
        Fade = Child(Canvas, "Fade Panel").AddComponent<Animator>();
        Music = Make("Music", new Vector3()).AddComponent<AudioSource>();
        Ambient = Make("Ambient Sound", new Vector3()).AddComponent<AudioSource>();
        Events = Make("EventSystem", new Vector3());
        Events.AddComponent<EventSystem>();
        ExitArea = Make("Exit Area", new Vector3(-6, 0, 0));
        ExitArea area = ExitArea.AddComponent<ExitArea>();
        area.canvas = Canvas;
        area.exitAnimator = Fade;
        area.player = PlayerObject.transform;
        area.eventSystem = Events;
        area.music = Music;
        area.ambientSound = Ambient;
    }

    public EventSystem Gaze => Events.GetComponent<EventSystem>();

    static GameObject Make (string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        return go;
    }

    static GameObject Child (GameObject parent, string name)
    {
        GameObject go = Make(name, parent.transform.position);
        go.transform.parent = parent.transform;
        return go;
    }

    // A teleport field: its capsule mesh, its walk icon, and child 0 the icon that faces the player.
    GameObject Waypoint (string name, Vector3 position)
    {
        GameObject go = Make(name, position);
        go.AddComponent<MeshFilter>().mesh = new Mesh { name = "Capsule" };
        go.AddComponent<MeshRenderer>();
        Child(go, "Icon").AddComponent<FacePlayer>();
        go.AddComponent<MovePlayerToObject>().WalkIcon = Child(go, "Walk Icon").AddComponent<Image>();
        return go;
    }

    static void Neighbours (GameObject waypoint, params GameObject[] neighbours)
    {
        waypoint.GetComponent<MovePlayerToObject>().Neighbours = new List<GameObject>(neighbours);
    }

    // A chest: child 0 holds its dig icon, child 1 its model, whose child 2 is its map piece.
    void Chest (Chests which, Vector3 position)
    {
        GameObject go = Make("Chest " + which, position);
        go.AddComponent<BoxCollider>();
        go.AddComponent<AudioSource>();
        OpenChest open = go.AddComponent<OpenChest>();
        open.Chest = which;
        open.Dig = Child(Child(go, "Dig Icons"), "Dig").AddComponent<Image>();
        GameObject model = Child(go, "Model");
        model.AddComponent<Animator>();
        Child(model, "Lid");
        Child(model, "Gold");
        Child(model, "Map Piece").AddComponent<SpriteRenderer>().sprite = new Sprite { name = "Map piece " + which };
        Chests[which] = go;
    }
}
