using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MovePlayerToObject : MonoBehaviour, IEventSystemHandler, IPointerEnterHandler, IPointerExitHandler {
    public List<GameObject> Neighbours;
    public Image WalkIcon;
    static IEnumerator routine;

    Mesh capsule;
    Mesh empty;

    // Use this for initialization
    void Start () 
    {
        SetGazedAt (false);

        // The original mesh is kept so it can be restored after moving.
        capsule = GetComponent<MeshFilter>().mesh; //dynamically grab the mesh of the teleport field; used later to disable while we are moving
        empty = new Mesh();
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (Player.Moving)
        {
            // While the player moves, an empty mesh hides the teleport field.
            GetComponent<MeshFilter>().mesh = empty;
        }
        else
        {
            GetComponent<MeshFilter>().mesh = capsule;
        }
    }

    public void SetGazedAt(bool gazedAt) 
    {
        GetComponent<Renderer>().material.color = gazedAt ? Color.green : Color.red;
    }

    public void OnPointerEnter( PointerEventData eventData )
    {
        //We bundle the icon and list of waypoints into one script - CursorLoad - because it's all we need
        //to tell us which object calls the listener
        Debug.Log("Enter");
        // The shared CursorLoad icon and neighbour list point at this waypoint before the fill
        // starts.
        CursorLoad.Loading = WalkIcon;
        CursorLoad.Neighbours = Neighbours;

        routine = CursorLoad.FillOverSeconds(gameObject);
        SetGazedAt(true);
        StartCoroutine(routine);
    }

    public void OnPointerExit( PointerEventData eventData )
    {
        Debug.Log("Exit");
        SetGazedAt(false);
        // Stops the fill so leaving before it completes does not move the player.
        StopCoroutine(routine);
        CursorLoad.EndLoad();
    }

    void OnCollisionEnter(Collision collision)
    {
        Debug.Log("Enter C");

        // Child 0 is the waypoint icon.
        transform.GetChild(0).gameObject.SetActive(false); //When the player gets close to the waypoint, we disable the icon so it doesn't clip into the wall
    }

    void OnCollisionExit(Collision collisionInfo)
    {
        Debug.Log("Exit C");

        transform.GetChild(0).gameObject.SetActive(true); //And when they walk away, we re-enable it
    }
}
