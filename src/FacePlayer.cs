using UnityEngine;

public class FacePlayer : MonoBehaviour {
    // Use this for initialization
    void Start () {	
	}

    // Update is called once per frame
    void Update() {
        // Keeps this object turned toward the player every frame.
        transform.LookAt(Player.One.transform);
	}
}
