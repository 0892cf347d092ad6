using UnityEngine;

public class HideBox : MonoBehaviour {

  public bool magnetDetectionEnabled = true;


  void Start() {
    // The sensor is set only once, at start; turning the flag off later just skips the check in
    // Update.
    CardboardMagnetSensor.SetEnabled(magnetDetectionEnabled);
    Screen.sleepTimeout = SleepTimeout.NeverSleep;
  }

  void Update () {
    if (!magnetDetectionEnabled) {
      return;
    }
    // Check if the magnet was just activated since last frame in order to hide this object.
    if (CardboardMagnetSensor.CheckIfWasClicked()) {
	  Debug.Log("DO SOMETHING HERE");
      gameObject.SetActive(false);
      // Very important! Reset the state to avoid recounting the same event from the last frame.
      CardboardMagnetSensor.ResetClick();
    }
  }
}
