using UnityEngine;

public class SimpleRotate : MonoBehaviour {
    public Vector3 _Direction = new Vector3(0, 0, 0);

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Rotates by _Direction degrees each frame, so the speed follows the frame rate.
        transform.Rotate(_Direction);
	}
}
