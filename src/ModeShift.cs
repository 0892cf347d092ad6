using UnityEngine;

public class ModeShift : MonoBehaviour {
    public GameObject Left_Cam;
    public GameObject Right_Cam;

    // Use this for initialization
    void Start () {
        // Outside VR mode both eye cameras are turned off.
        if (ModeSettings.vrMode == false)
        {
            Left_Cam.SetActive(false);
            Right_Cam.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
