// Stand-in for the Unity engine's physics that src/ calls: rays against axis-aligned box
// colliders, nothing else. Not the engine.
using System;

namespace UnityEngine
{
    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision { }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest box collider on an active object that the ray meets.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            foreach (GameObject g in Host.scene)
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components)
                {
                    if (!(c is BoxCollider box)) continue;
                    Vector3 min = g.transform.position + box.center - box.size * 0.5f, max = min + box.size;
                    float near = 0, far = float.PositiveInfinity;
                    for (int i = 0; i < 3 && near <= far; i++)
                    {
                        if (direction[i] == 0)
                        {
                            if (origin[i] < min[i] || origin[i] > max[i]) far = -1;
                            continue;
                        }
                        float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
                        near = Math.Max(near, Math.Min(t1, t2));
                        far = Math.Min(far, Math.Max(t1, t2));
                    }
                    if (near <= far && near < nearest)
                    {
                        nearest = near;
                        hitInfo.collider = box;
                    }
                }
            }
            return hitInfo.collider != null;
        }
    }
}
