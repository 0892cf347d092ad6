using UnityEngine;

public class Screenshot : MonoBehaviour {
    public int superSize = 1;
    public int num = 1;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown("space"))
        {
            // superSize multiplies the output resolution; num keeps each capture from overwriting
            // the previous file.
            Application.CaptureScreenshot("Screenshot" + num + ".jpg", superSize);
            num = num + 1;
        }

    }
}
