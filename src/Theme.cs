using UnityEngine;

public class Theme : MonoBehaviour {
    public int setTheme = 0;
    public static int theme;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The static theme is copied before the keys are read, so a key press takes effect on the
        // next frame.
        theme = setTheme;
        if (Input.GetKey(KeyCode.Alpha1)) // if you press 1
        {
            setTheme = 0; // buildings from generic set
        }
        if (Input.GetKey(KeyCode.Alpha2)) // if you press 2
        {
            setTheme = 1; // buildings from shabby aztec set
        }
        if (Input.GetKey(KeyCode.Alpha3)) // if you press 3
        {
            setTheme = 2; // buildings from dirty scifi set
        }
        if (Input.GetKey(KeyCode.Alpha4)) // if you press 4
        {
            setTheme = 3; //buildings from steampunk set
        }
    }
}
