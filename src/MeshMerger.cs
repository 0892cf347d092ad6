/*
 * Merges several meshes into one skinned mesh on this object at start. A first pass sizes the
 * combined arrays and picks a material. A second pass copies each mesh in, makes its transform a
 * bone with all of its vertices weighted to it, and hides its own renderer. The parts therefore
 * still follow their source transforms while drawing as one mesh.
 */
using UnityEngine;

public class MeshMerger : MonoBehaviour {

    public MeshFilter[] meshFilters;
    public Material material;

	// Use this for initialization
	void Start () {
        // If left empty, the list is filled from this object and its children.
        if (meshFilters.Length == 0)
        {
            Component[] components = GetComponentsInChildren(typeof(MeshFilter));
            meshFilters = new MeshFilter[components.Length];
            int i = 0;
            foreach (Component component in components)
            {
                meshFilters[i++] = (MeshFilter)component;
            }
        }

        int vertexCount = 0, normalsCount = 0, triangleCount = 0, uvCount = 0;

        foreach (MeshFilter mf in meshFilters)
        {
            vertexCount += mf.mesh.vertices.Length;
            normalsCount += mf.mesh.normals.Length;
            triangleCount += mf.mesh.triangles.Length;
            uvCount += mf.mesh.uv.Length;

            // Without an assigned material, the first mesh's renderer material is used.
            if (material == null)
            {
                material = mf.gameObject.GetComponent<Renderer>().material;
            }
        }

        Vector3[] vertices = new Vector3[vertexCount];
        Vector3[] normals = new Vector3[normalsCount];
        Transform[] bones = new Transform[meshFilters.Length];
        Matrix4x4[] bindPoses = new Matrix4x4[meshFilters.Length];
        BoneWeight[] weights = new BoneWeight[vertexCount];
        int[] triangles = new int[triangleCount];
        Vector2[] uvs = new Vector2[uvCount];

        int vertexOffset = 0, normalsOffset = 0, triangleOffset = 0, uvOffset = 0, boneIndex = 0;

        foreach(MeshFilter mf in meshFilters)
        {
            // This must run before the vertex loop advances vertexOffset: if the first mesh has 4
            // vertices, the second mesh's index 0 becomes 4.
            foreach(int triangle in mf.mesh.triangles)
            {
                triangles[triangleOffset++] = triangle + vertexOffset;
            }

            bones[boneIndex] = mf.transform;
            // Identity bind poses leave vertices in their source mesh space, so each bone's
            // transform places its part.
            bindPoses[boneIndex] = Matrix4x4.identity;

            foreach(Vector3 vertex in mf.mesh.vertices)
            {
                weights[vertexOffset].weight0 = 1.0f;
                weights[vertexOffset].boneIndex0 = boneIndex;
                vertices[vertexOffset++] = vertex;
            }

            foreach(Vector3 normal in mf.mesh.normals)
            {
                normals[normalsOffset++] = normal;
            }

            foreach (Vector2 uv in mf.mesh.uv)
            {
                uvs[uvOffset++] = uv;
            }

            boneIndex++;

            MeshRenderer render = mf.gameObject.GetComponent(typeof(MeshRenderer)) as MeshRenderer;

            if (render)
            {
                // Hiding the source renderer means each part is drawn only through the merged
                // mesh.
                render.enabled = false;
            }
        }

        Mesh mesh = new Mesh();
        mesh.name = gameObject.name;
        // Vertices are set before triangles, since triangle indices must point at existing
        // vertices.
        mesh.vertices = vertices;
        mesh.normals = normals;
        mesh.boneWeights = weights;
        mesh.uv = uvs;
        mesh.triangles = triangles;
        mesh.bindposes = bindPoses;

        SkinnedMeshRenderer r = gameObject.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
        r.sharedMesh = mesh;
        r.bones = bones;
        GetComponent<Renderer>().material = material;
	}
}
