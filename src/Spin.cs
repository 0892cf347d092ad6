using UnityEngine;

public class Spin : MonoBehaviour {
    public int spin = 0;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Scaled by deltaTime, so spin is degrees per second regardless of frame rate.
        transform.Rotate(0, spin * Time.deltaTime, 0);
    }
}
