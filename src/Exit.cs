using UnityEngine;

public class Exit : MonoBehaviour {
    public GameObject canvas;
    public Animator doorAnimator;
    public GameObject exitWaypoint;
    public AudioClip exitSound;

    /// <summary>
    /// Opens the door, shows the exit waypoint and plays the exit sound together.
    /// </summary>
    public void OpenExitDoor()
    {
        doorAnimator.SetTrigger("Open"); //Play the door animation
        exitWaypoint.SetActive(true); // Activate the exit waypoint to show in the UI
        AudioSource audio = GetComponent<AudioSource>();
        audio.PlayOneShot(exitSound);
    }
}
