// Stand-in for the Dive SDK's head tracking, which reads the phone's sensors and the mouse: the
// classes alone, as src/ only turns them off. Not the SDK.
using UnityEngine;

public class OpenDiveSensor : MonoBehaviour { }

public class DiveMouseLook : MonoBehaviour { }
