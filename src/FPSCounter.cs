/*
 * Shows frame time and frame rate in a Text, smoothing frame deltas with a moving average weighted
 * 0.1 per frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSCounter : MonoBehaviour {
    float deltaTime = 0.0f;

    public Text FPSDisplay;

    void Update()
    {
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        FPSDisplay.text = string.Format("{0:0.0} ms ({1:0.} fps)",msec, fps);
    }
}
