using UnityEngine;

public class ThemeGrab : Theme {
    public string objName = string.Empty;

    // Use this for initialization
    void Start () {
        // The instance name is also the prefab name looked up in Resources, so placeholders must
        // be named after their prefabs.
        objName = transform.name;
    }
	
	// Update is called once per frame
	void Update () {
	    if(theme == 0) // if the theme is standard
        {
            // Replaces this placeholder with the matching prefab, then destroys itself, so the
            // swap happens once per object.
            GameObject prefab = Resources.Load("Prefabs/Generic/" + objName) as GameObject; // go find the building in the generic set
            GameObject inst = Instantiate(prefab, this.transform.position, this.transform.rotation) as GameObject;
            inst.name = objName;
            Destroy(this.gameObject);
        }

        if (theme == 1) // if theme is Aztec
        {
            GameObject prefab = Resources.Load("Prefabs/Aztec/" + objName) as GameObject; // go find the building in the aztec set
            GameObject inst = Instantiate(prefab, this.transform.position, this.transform.rotation) as GameObject;
            inst.name = objName;
            Destroy(this.gameObject);
        }
    }
}
