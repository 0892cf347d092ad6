using UnityEngine;

public class Player : MonoBehaviour {
    public static Player One;
    public static Animator CharacterAnim;
    public static bool Moving;
    public float WalkingSpeed = 3f;

    static Vector3 target;

    void Awake ()
    {
        One = this;
        CharacterAnim = GetComponentInChildren<Animator>();
        Moving = false;
    }

    // Update is called once per frame
    void Update ()
    {
        if (!Moving)
            return;

        transform.position = Vector3.MoveTowards(transform.position, target, WalkingSpeed * Time.deltaTime);
        if (transform.position == target)
        {
            Moving = false;
            CharacterAnim.SetBool("Walking", false);
            ShowNeighbours();
        }
    }

    /// <summary>
    /// Walks to the waypoint at the player's own height.
    /// </summary>
    public static void MovePlayerToTransform( Transform waypoint )
    {
        target = new Vector3(waypoint.position.x, One.transform.position.y, waypoint.position.z);
        Moving = true;
        CharacterAnim.SetBool("Walking", true);
    }

    /// <summary>
    /// After a dig the player walks on from where it stands, so the tutorial waypoint that
    /// OpenChest has just listed hides like any waypoint that is not a neighbour.
    /// </summary>
    public static void PickedUpChest()
    {
        ShowNeighbours();
    }

    // Of all the waypoints, only the neighbours of the one last reached stay shown.
    static void ShowNeighbours()
    {
        foreach (GameObject waypoint in Waypoints.StaticWaypointGameObjects)
            waypoint.SetActive(CursorLoad.Neighbours.Contains(waypoint));
    }
}
