using UnityEngine;

public class Focus_Set : MonoBehaviour {
    public static int stage = 0;
    public int setStage;

    // Use this for initialization
    void Start() { }

    // Update is called once per frame
    void Update()
    {
        // Copied before the key check, so a change reaches stage the next frame; a press steps once.
        stage = setStage;

        if (Input.GetKeyDown(KeyCode.RightArrow)) {
           setStage ++;
        } else if (Input.GetKeyDown(KeyCode.LeftArrow)) {
           setStage --;
        }
    }
}
