/*
 * Controls a four-chest dig sequence: gazing at a chest starts a CursorLoad dig fill, and when it
 * completes PlayAnimation plays that chest's discover animation, triggers the character's dig,
 * shows its map sprite, plays the find sound and reveals the next chest. The order is Four, Two,
 * One, Three, and Three opens the exit instead of revealing a chest. Start copies inspector
 * references into static fields so the static PlayAnimation can reach them; every instance writes
 * the same statics, so the last Start to run decides their values.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class OpenChest : MonoBehaviour, IEventSystemHandler, IPointerEnterHandler, IPointerExitHandler  {
    public GameObject Chest1;
    public GameObject Chest2;
    public GameObject Chest3;
    public GameObject Chest4;

    public GameObject Waypoints;
    public GameObject WaypointTut;
    public GameObject WaypointExit;

    /// <summary>
    /// Which chest this instance stands for; it is passed to FillOverSeconds and decides whether
    /// the instance stays active at start.
    /// </summary>
    public Chests Chest;
    /// <summary>
    /// Chest the player should dig next; Start sets it to Four and PlayAnimation advances it,
    /// ending at End.
    /// </summary>
    public static Chests CurrentChests;
    public Image Dig;
    /// <summary>
    /// Update re-reads this each frame so it follows whatever parent the Dig image currently has.
    /// </summary>
    private static GameObject ImageParent;

    public Exit triggerExit;
    private static Exit _triggerExit;

    public AudioClip AC; // Audio to play when we find an object
    private static AudioClip _AC;

    // SAVE THESE GAMEOBJECTS ON THE START FUNCTION
    private static GameObject chest1;
    private static GameObject chest2;
    private static GameObject chest3;
    private static GameObject chest4;

    private static GameObject waypoints;
    private static GameObject waypointTut;
    private static GameObject waypointExit;

    private static Chests _chests;

    private static Animator _animator1;
    private static Animator _animator2;
    private static Animator _animator3;
    private static Animator _animator4;

    static IEnumerator routine;

    static bool activated;
    private static GameObject _NextChest;

    private static AudioSource source1;
    private static AudioSource source2;
    private static AudioSource source3;
    private static AudioSource source4;

    // Use this for initialization
    void Start () 
    {
        // Each chest's Animator sits on its child at index 1, so every chest needs at least two
        // children.
        _animator1 = Chest1.transform.GetChild(1).GetComponent<Animator>();
        _animator2 = Chest2.transform.GetChild(1).GetComponent<Animator>();
        _animator3 = Chest3.transform.GetChild(1).GetComponent<Animator>();
        _animator4 = Chest4.transform.GetChild(1).GetComponent<Animator>();

        _chests = Chest;

        _AC = AC;

        chest1 = Chest1;
        chest2 = Chest2;
        chest3 = Chest3;
        chest4 = Chest4;

        source1 = chest1.GetComponent<AudioSource>();
        source2 = chest2.GetComponent<AudioSource>();
        source3 = chest3.GetComponent<AudioSource>();
        source4 = chest4.GetComponent<AudioSource>();

        _triggerExit = triggerExit;
        //Hide the unactive chests
        if(Chest != Chests.Four)
        {
            // Instances other than Four deactivate themselves; PlayAnimation later activates the
            // next chest object.
            gameObject.SetActive(false);
        }

        ImageParent = Dig.gameObject.transform.parent.gameObject;

        waypoints = this.Waypoints;
        waypointTut = WaypointTut;
        waypointExit = WaypointExit;
        waypoints.SetActive(false);
        waypointExit.SetActive(false);

        CurrentChests = Chests.Four;
    }
	
	// Update is called once per frame
	void Update () 
    { 
        if(ImageParent != Dig.gameObject.transform.parent.gameObject)
        {
            ImageParent = Dig.gameObject.transform.parent.gameObject;
        }

    }

    public static void PlayAnimation(Chests chest)
    {
        switch(chest)
        {
            case Chests.One:
                _animator1.Play("TreasureChest_Discover");
                Player.CharacterAnim.SetBool("Walking", false);
                Player.CharacterAnim.SetTrigger("Dig");
                CurrentChests = Chests.Three;
                chest3.SetActive(true);
                Destroy(chest1.GetComponent<BoxCollider>());
                // The map sprite is read from child 2 of the same child that holds the chest's
                // Animator.
                MapSprite.Map.sprite = chest1.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().sprite;
                source1.PlayOneShot(_AC);
                break;
            case Chests.Two:
                _animator2.Play("TreasureChest_Discover");
                Player.CharacterAnim.SetBool("Walking", false);
                Player.CharacterAnim.SetTrigger("Dig");
                CurrentChests = Chests.One;
                chest1.SetActive(true);
                Destroy(chest2.GetComponent<BoxCollider>());
                MapSprite.Map.sprite = chest2.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().sprite;
                source2.PlayOneShot(_AC);
                break;
            case Chests.Three:
                _animator3.Play("TreasureChest_DiscoverItem");
                Player.CharacterAnim.SetBool("Walking", false);
                Player.CharacterAnim.SetTrigger("Dig");
                Destroy(chest3.GetComponent<BoxCollider>());
                // Three is the last chest: no chest is revealed, CurrentChests becomes End, and
                // the exit door opens with its waypoint shown.
                CurrentChests = Chests.End;
                MapSprite.Map.sprite = chest3.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().sprite;
                source3.PlayOneShot(_AC);
                _triggerExit.OpenExitDoor();
                waypointExit.SetActive(true);
                break;
            case Chests.Four:
                _animator4.Play("TreasureChest_Discover");
                Player.CharacterAnim.SetBool("Walking", false);
                Player.CharacterAnim.SetTrigger("Dig");
                CurrentChests = Chests.Two;
                chest2.SetActive(true);
                // global:: is needed because this class's Waypoints field hides the Waypoints type
                // of the same name.
                global::Waypoints.StaticWaypointGameObjects.Add(waypointTut);
                waypoints.SetActive(true);
                Destroy(chest4.GetComponent<BoxCollider>());
                MapSprite.Map.sprite = chest4.transform.GetChild(1).GetChild(2).GetComponent<SpriteRenderer>().sprite;
                source4.PlayOneShot(_AC);
                break;
        }
        // Runs after every case, and also for a chest value that matches no case.
        ImageParent.SetActive(false);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // FillOverSeconds writes to CursorLoad.Loading, so it must point at this chest's Dig icon
        // before the fill starts.
        CursorLoad.Loading = Dig;

        // Kept in a static so OnPointerExit can stop it; each new enter overwrites it.
        routine = CursorLoad.FillOverSeconds(Chest);
        StartCoroutine(routine);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // Stopping before the fill completes skips PlayAnimation, and EndLoad clears the partial
        // fill.
        StopCoroutine(routine);
        CursorLoad.EndLoad();
    }
}
