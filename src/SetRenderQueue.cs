/*
 * Every frame, assigns render queue values to the renderer's materials in order, stopping at
 * whichever array is shorter.
 */
using UnityEngine;

[AddComponentMenu("Rendering/SetRenderQueue")]
public class SetRenderQueue : MonoBehaviour {
    [SerializeField]
    protected int[] m_queues = new int[1] { 3000 };

    protected void Update() {
        var mats = GetComponent<Renderer>().materials;
        for (int i = 0; i < mats.Length && i < m_queues.Length; i++)
            mats[i].renderQueue = m_queues[i];
    }
}
