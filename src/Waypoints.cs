using UnityEngine;
using System.Collections.Generic;

public class Waypoints : MonoBehaviour {
    public List<GameObject> WaypointGameObjects;
    public static List<GameObject> StaticWaypointGameObjects;

    void Awake ()
    {
        // A copy, so the tutorial waypoint that OpenChest adds stays out of the scene's own list.
        StaticWaypointGameObjects = new List<GameObject>(WaypointGameObjects);
    }
}
