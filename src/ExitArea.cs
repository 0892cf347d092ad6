using UnityEngine;


public class ExitArea : MonoBehaviour {
    public GameObject canvas;
    public Animator exitAnimator;
    public Transform player;
    public GameObject eventSystem;
    public AudioSource music;
    public AudioSource ambientSound;
    private bool reduceVolume = false;
    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("END LEVEL");
        
        eventSystem.SetActive(false); // Deactivate therr Scene Event System so the player canno longer move
        canvas.SetActive(true); // display the fade to  white panel 
        exitAnimator.SetTrigger("Play"); // Start the fade to white aniamtion within the panel

        //disable these comoponents extend to all VR Events
        player.GetComponentInChildren<OpenDiveSensor>().enabled = false;
        player.GetComponentInChildren<DiveMouseLook>().enabled = false;
        // Turning on the fade makes Update lower both volumes every frame.
        reduceVolume = true;
    }

	// Update is called once per frame
	void Update () {
        if(reduceVolume == true)
        {
            // Volume drops by 0.1 per frame, so it reaches silence within about ten frames.
            music.volume = music.volume - 0.1f; // music fades out
            ambientSound.volume = ambientSound.volume - 0.1f; // ambient sounds fade out
        }
        // The load is triggered once the fade animator reaches its Promo state.
        if (exitAnimator.GetCurrentAnimatorStateInfo(0).IsName("Promo")) // If you have faded to white
        {
            LevelLoader.LoadLevel(Level.Promo, true); // Go to a Promo section
        }
    }
}
