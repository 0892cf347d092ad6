using UnityEngine;
using System.Collections;

public class LightFlicker : MonoBehaviour {
    public float min;
    public float newIntensity;
    public float max = 1;
    public float speed = 0.01f;
    public float refreshTime = 3;

    // Use this for initialization
    void Start () {
        newIntensity = Random.Range(min, max);
        StartCoroutine("NewIntensity");
	}
	
	// Update is called once per frame
	void Update () {
        Light light = transform.GetComponent<Light>(); // Get the light in the object
        if (light.intensity != newIntensity) // if the light's intensity is not the same as the new intensity
        {
            // Lerp with a fixed fraction per frame eases toward the target, so the fade rate
            // depends on frame rate rather than time.
            light.intensity = Mathf.Lerp(light.intensity, newIntensity, speed);
        }
	}

    /// <summary>
    /// Reschedules itself after every wait, so the light keeps picking a new target intensity until
    /// the object is disabled or destroyed.
    /// </summary>
    IEnumerator NewIntensity()
    {
        yield return new WaitForSeconds(Random.Range(0.1f, refreshTime)); // If the refreshTime is 3 seconds, this randomly selects a time between 0.1 and 3 seconds until refreshing the intensity.
        newIntensity = Random.Range(min, max);
        StartCoroutine("NewIntensity");
    }
}
