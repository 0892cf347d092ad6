// Stand-in for the Unity engine's runtime (Time, Screen, Input, Application, Resources, Debug)
// and for the host: Host runs the frames that the engine would run. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// This stub steps time by a fixed, settable amount each frame, unlike Unity, where
        /// deltaTime is read-only and measured from the real frame.
        /// </summary>
        public static float deltaTime { get; set; } = 1 / 60f;
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Tests may set the screen size here, unlike Unity, where Screen.width and height are
        /// read-only and report the real display.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode { A, D, S, W, Space, Escape, LeftArrow, RightArrow, Alpha1, Alpha2, Alpha3, Alpha4 }

    /// <summary>The host sets the input; a key or button press shows for one frame as down.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static bool mouseDown, mouseUp;

        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get; set; }
        public static Vector3 acceleration { get; set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// The name is parsed as a KeyCode member, ignoring case, so a Unity key name such as
        /// "left" throws here, while Unity accepts it.
        /// </summary>
        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
        /// <summary>
        /// Only button 0 is modelled. Any other button always gives false, unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

        public static void Press(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(KeyCode key) => held.Remove(key);
        public static void PressMouse() => mouseDown = true;
        public static void ReleaseMouse() => mouseUp = true;

        internal static void EndFrame()
        {
            down.Clear();
            mouseDown = mouseUp = false;
        }

        internal static void Clear()
        {
            EndFrame();
            held.Clear();
            mousePosition = acceleration = default;
            touchCount = 0;
        }
    }

    public static class Application
    {
        internal static string levelToLoad;
        internal static bool quit;
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Loads at the end of the frame: all but the objects kept by DontDestroyOnLoad go.</summary>
        public static void LoadLevel(string name) => levelToLoad = name;
        public static void LoadLevelAsync(string name) => LoadLevel(name);
        public static void Quit() => quit = true;

        /// <summary>Writes a blank PNG of the screen's size times superSize; there is no renderer.</summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            int w = Screen.width * superSize, h = Screen.height * superSize;
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest, true)) z.Write(new byte[(w * 3 + 1) * h]);
            using FileStream f = File.Create(filename);
            f.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(f, "IHDR", BigEndian(w).Concat(BigEndian(h)).Concat(new byte[] { 8, 2, 0, 0, 0 }));
            Chunk(f, "IDAT", pixels.ToArray());
            Chunk(f, "IEND", new byte[0]);
        }

        static void Chunk(Stream s, string type, IEnumerable<byte> data)
        {
            byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = ~0u;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1)));
            }
            s.Write(BigEndian(body.Length - 4));
            s.Write(body);
            s.Write(BigEndian((int)~crc));
        }

        static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
    }

    /// <summary>The host registers assets by path; a registered GameObject is a prefab, not in the scene.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path) => assets.GetValueOrDefault(path);

        public static void Register(string path, Object asset)
        {
            assets[path] = asset;
            if (asset is GameObject g) Host.scene.RemoveAll(o => g.Tree().Contains(o));
        }

        internal static void Clear() => assets.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("  [log] " + message);
        /// <summary>
        /// Draws nothing, unlike Unity, which draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    /// <summary>
    /// The host's frame loop: Awake, Start, Update, coroutines and OnGUI for the behaviours on
    /// active objects, then what the end of a frame does in the engine.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static int frameCount;

        public static bool HasQuit => Application.quit;

        public static void Frame()
        {
            frameCount++;
            List<MonoBehaviour> all = scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in all.Where(b => !b.awoken))
            {
                if (!b.gameObject.activeInHierarchy) continue;
                b.awoken = true;
                b.Call("Awake");
            }
            foreach (MonoBehaviour b in all.Where(b => !b.started))
            {
                if (!Live(b)) continue;
                b.started = true;
                b.Call("Start");
            }
            foreach (MonoBehaviour b in all)
                if (b.started && Live(b)) b.Call("Update");
            foreach (MonoBehaviour b in all)
                foreach (Coroutine c in b.routines.ToList())
                    if (b.gameObject.activeInHierarchy && b.routines.Contains(c) && !c.Step()) b.routines.Remove(c);
            GUI.shown.Clear();
            // OnGUI runs once a frame here, unlike Unity, which may call it several times a frame,
            // once per GUI event.
            foreach (MonoBehaviour b in all)
                if (b.started && Live(b)) b.Call("OnGUI");
            EndFrame();
        }

        /// <summary>Runs frames until done says so, the application quits or maxFrames have run.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames = 100000)
        {
            for (int i = 0; i < maxFrames && !done() && !HasQuit; i++) Frame();
            return done();
        }

        public static void Run(int frames) => RunUntil(() => false, frames);

        /// <summary>Empties the scene and resets every static of the stand-in.</summary>
        public static void Clear()
        {
            scene.Clear();
            toDestroy.Clear();
            Resources.Clear();
            Input.Clear();
            GUI.shown.Clear();
            CardboardMagnetSensor.Clear();
            Time.time = 0;
            Time.deltaTime = 1 / 60f;
            Screen.width = 1280;
            Screen.height = 720;
            Application.loadedLevelName = "";
            Application.levelToLoad = null;
            Application.quit = false;
        }

        static bool Live(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        static void EndFrame()
        {
            foreach (Object o in toDestroy.ToList())
            {
                if (o is Component c)
                {
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                }
                else Remove((GameObject)o);
            }
            toDestroy.Clear();
            if (Application.levelToLoad != null)
            {
                foreach (GameObject g in scene.Where(g => g.transform.parent == null && !g.kept).ToList()) Remove(g);
                Application.loadedLevelName = Application.levelToLoad;
                Application.levelToLoad = null;
            }
            Time.time += Time.deltaTime;
            Input.EndFrame();
        }

        static void Remove(GameObject g)
        {
            g.transform.parent = null;
            foreach (GameObject o in g.Tree().ToList())
            {
                o.destroyed = true;
                scene.Remove(o);
            }
        }
    }
}
