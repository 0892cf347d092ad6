/*
 * Publishes its SpriteRenderer statically as Map, starting with no sprite shown.
 */
using UnityEngine;

public class MapSprite : MonoBehaviour {
    public static SpriteRenderer Map;
    // Use this for initialization
    void Start () {
        Map = GetComponent<SpriteRenderer>();
        Map.sprite = null;
	}
}
