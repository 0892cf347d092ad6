/*
 * Runs gaze-dwell timers on a UI Image: the static FillOverSeconds coroutines raise Loading's
 * fillAmount from 0 to 1, then move the player to a target or open a chest, and EndLoad resets the
 * fill. Loading and Neighbours are static, so pointer handlers reassign them before starting a
 * fill, and the image filled is the one assigned last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI; //Allow manipulation of images and sprites

[ RequireComponent( typeof( UnityEngine.UI.Image ) ) ]
public class CursorLoad : MonoBehaviour {
    public static float LoadingTime = 1f;
    public static Image Loading;
    static IEnumerator routine;

    public static List<GameObject> Neighbours;

    void Start () 
    {
        Neighbours = new List<GameObject>();
        Loading = GetComponent < Image >();
        Loading.fillAmount = 0f;
        routine = FillOverSeconds(gameObject);
	}
	
	// Update is called once per frame
	void Update () 
    {
    }

    public static void EndLoad()
    {
        Loading.fillAmount = 0f;
    }

    public static IEnumerator FillOverSeconds( GameObject go )
    {
        Loading.fillAmount = 0f;

        // Wait a frame so every Start() function runs
        yield return null;

        float currentTime = 0;

        // With LoadingTime 1 and 20 ms frames, about 50 frames pass before the player is moved.
        while( currentTime < LoadingTime )
        {
            currentTime += Time.deltaTime;

            Loading.fillAmount = currentTime / LoadingTime;

            yield return null;
        }
            
        Player.MovePlayerToTransform( go.transform );

        EndLoad();
    }

    public static IEnumerator FillOverSeconds( Chests chest )
    {
        Loading.fillAmount = 0f;

        // Wait a frame so every Start() function runs
        yield return null;

        float currentTime = 0;
        // Digging a chest takes a fixed 3 seconds rather than LoadingTime.
        float totalTime = 3;

        while( currentTime < totalTime )
        {
            currentTime += Time.deltaTime;

            Loading.fillAmount = currentTime / totalTime;

            yield return null;
        }

        OpenChest.PlayAnimation(chest);
        Player.PickedUpChest();
        EndLoad();
    }
}
