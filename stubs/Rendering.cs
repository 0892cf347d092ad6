// Stand-in for the Unity engine's rendering, animation and audio components that src/ calls:
// they keep what scripts set and draw, animate and play nothing. Not the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Color color = new Color(1, 1, 1, 1);
        public Texture2D mainTexture;
        public int renderQueue = 2000;

        public void SetFloat(string name, float value) => properties[name] = value;
        public void SetColor(string name, Color value) => properties[name] = value;
        public void SetTextureOffset(string name, Vector2 value) => properties[name] = value;
        public float GetFloat(string name) => Get<float>(name);
        public Color GetColor(string name) => Get<Color>(name);
        public Vector2 GetTextureOffset(string name) => Get<Vector2>(name);

        T Get<T>(string name) => properties.TryGetValue(name, out object value) ? (T)value : default;
    }

    public class Texture2D : Object
    {
        readonly Color[,] pixels;

        public Texture2D(int width, int height) => pixels = new Color[width, height];

        public void SetPixel(int x, int y, Color color) => pixels[x, y] = color;
        public Color GetPixel(int x, int y) => pixels[x, y];
        public void Apply() { }
    }

    public class Sprite : Object { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public BoneWeight[] boneWeights = new BoneWeight[0];
        public Matrix4x4[] bindposes = new Matrix4x4[0];
    }

    public struct BoneWeight
    {
        public float weight0;
        public int boneIndex0;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    /// <summary>Its materials are its own, made on first use.</summary>
    public class Renderer : Component
    {
        Material[] own;
        public bool enabled = true;
        public int lightmapIndex = -1;

        public Material[] materials
        {
            get => own ??= new[] { new Material() };
            set => own = value;
        }

        public Material material
        {
            get => materials[0];
            set => materials[0] = value;
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main => Host.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);

        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = transform.position, direction = transform.TransformDirection(Vector3.forward) };
    }

    public class Gyroscope { }

    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject[] gos, GameObject staticBatchRoot)
        {
            foreach (GameObject g in gos.Where(g => g != null)) g.transform.parent = staticBatchRoot.transform;
        }
    }

    /// <summary>There are no clips: the state changes only by Play. A trigger reads back as a set bool.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        string state = "";

        public void Play(string stateName) => state = stateName;
        public void SetTrigger(string name) => parameters[name] = true;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.GetValueOrDefault(name);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state) => this.state = state;

        public bool IsName(string name) => name == state;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        float _volume = 1;
        public AudioClip lastOneShot { get; private set; }

        public float volume
        {
            get => _volume;
            set => _volume = Mathf.Clamp(value, 0, 1);
        }

        public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
    }
}
