/*
 * Each frame, picks this renderer's lightmap from the shared Focus_Set.stage: baseLm at stage 0
 * and baseLm plus 2 at stage 1 (3 becomes 5); other stages leave it unchanged.
 */
using UnityEngine;

public class FocusArea : MonoBehaviour {
    private int stage;
    public int baseLm;
    private int current;

    // Use this for initialization
    void Start() { }

    // Update is called once per frame
    void Update()
    {
        stage = Focus_Set.stage;

        if (stage == 0) {            
            current = baseLm;
            GetComponent<Renderer>().lightmapIndex = baseLm;
        }
        else if (stage == 1) {
            current = baseLm + 2;
            GetComponent<Renderer>().lightmapIndex = current;
        }
    }
}
