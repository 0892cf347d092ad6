using UnityEngine;

/// <summary>
/// Turns toward the main camera on the vertical axis only, keeping its own height so it stays
/// upright.
/// </summary>
public class Billboard : MonoBehaviour {

	
	// Update is called once per frame
	void Update () 
        {
		// If there is a main camera...
			if (Camera.main != null)
				{
		// ...point the sprite at the camera
					transform.LookAt(new Vector3(
						Camera.main.gameObject.transform.position.x,
						transform.position.y,
						Camera.main.gameObject.transform.position.z));
				}
	}
}
