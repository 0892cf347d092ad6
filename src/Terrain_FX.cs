using UnityEngine;

public class Terrain_FX : MonoBehaviour {
    public Vector2 water_Ref_Speed;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Material m = GetComponent<Renderer>().material;
        // Offset grows with elapsed time, scrolling the refraction texture at water_Ref_Speed
        // tiles per second.
        m.SetTextureOffset("_Water_Refract", water_Ref_Speed * Time.time);
    }
}
