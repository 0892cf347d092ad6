using UnityEngine;

public class ModeSettings : MonoBehaviour {
    public static bool vrMode = false; // Start with the default assumption of false

    void Awake() // Runs before start
    {
        // Keeps this object across scene loads; vrMode is static, so it lives on regardless.
        DontDestroyOnLoad(transform.gameObject); // Prevents the object from destrying when loading a new scene, so that all future selections can be called
    }
    
    public void VR_Enabled () {
        vrMode = true;
    }
}
