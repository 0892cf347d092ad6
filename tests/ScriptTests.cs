using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The scripts beside the hunt: each on the few objects it needs, as a scene holds them.</summary>
public class ScriptTests : SceneTest
{
    /// <summary>
    /// A squared distance under 1e-4 means the two points are within 0.01 of each other, which
    /// absorbs the float error that builds up over many frames.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).sqrMagnitude < 1e-4f, expected + " expected, got " + actual);
    }

    /// <summary>
    /// 2D vectors are compared by placing them at z = 0.
    /// </summary>
    static void Near(Vector2 expected, Vector2 actual) => Near(new Vector3(expected.x, expected.y, 0), new Vector3(actual.x, actual.y, 0));

    [Fact]
    public void BasicMovement_WASDMovesAcrossTheGroundAtHeight16()
    {
        Basic_Movement mover = Add<Basic_Movement>();
        Input.Press(KeyCode.W);
        Input.Press(KeyCode.D);
        Host.Run(60);
        // 60 frames with W and D held give (10,16,10), so each axis moves 10 units a second.
        // Thirty frames of S and A then take 5 back on each axis, and the height stays at 16
        // throughout.
        Near(new Vector3(10, 16, 10), mover.transform.position);
        Input.Release(KeyCode.W);
        Input.Release(KeyCode.D);
        Input.Press(KeyCode.S);
        Input.Press(KeyCode.A);
        Host.Run(30);
        Near(new Vector3(5, 16, 5), mover.transform.position);
    }

    // The host opens the scene, then builds its slide show; EndScene puts the show at slide 1.
    static BeautyShot Slides(string scene, params string[] level)
    {
        // The frame finishes the load: it clears the previous scene's unkept objects and sets
        // loadedLevelName. The show added afterwards therefore starts in the new level.
        Application.LoadLevel(scene);
        Host.Frame();
        BeautyShot shot = Add<BeautyShot>();
        shot.level = level;
        shot.fadeMesh = Add<MeshRenderer>("Fade").transform;
        return shot;
    }

    [Fact]
    public void BeautyShot_EndSceneGoesToSlide1_ArrowStepsAfterTheFade_EscapeQuits()
    {
        string[] level = { "IntroScene", "Slide1", "Slide2", "EndScene" };
        Slides("EndScene", level);
        // Two frames are enough for EndScene to send the show on to Slide1.
        Host.Run(2);
        Assert.Equal("Slide1", Application.loadedLevelName);

        Material fade = Slides("Slide1", level).fadeMesh.GetComponent<Renderer>().material;
        // 110 frames, about 1.8 s, let the fade-in finish. Only then does the right arrow load the
        // next slide, and the fade is fully opaque again by the time Slide2 loads.
        Host.Run(110);
        Assert.True(fade.color.a <= 0);
        Input.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => Application.loadedLevelName != "Slide1", 120));
        Assert.Equal("Slide2", Application.loadedLevelName);
        Assert.True(fade.color.a >= 1);

        Slides("Slide2", level);
        // Escape on Slide2 quits within a single frame.
        Input.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void BeautyShot_WaitsForTheFade_StopsAtTheLastSlide_IntroMovesOnByItself()
    {
        string[] level = { "IntroScene", "Slide1" };
        Slides("EndScene", level);
        Host.Run(2);
        Slides("Slide1", level);
        // The left arrow counts as down only on the first frame, while the fade is still running,
        // so holding it for 110 frames changes nothing.
        Input.Press(KeyCode.LeftArrow);
        Host.Run(110);
        Input.Release(KeyCode.LeftArrow);
        Assert.Equal("Slide1", Application.loadedLevelName);
        // Slide1 is the last entry in level, so the right arrow stays on it even after 150 frames.
        Input.Press(KeyCode.RightArrow);
        Host.Run(150);
        Assert.Equal("Slide1", Application.loadedLevelName);

        // Once the fade is over, a fresh left-arrow press goes back to IntroScene.
        Input.Press(KeyCode.LeftArrow);
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "IntroScene", 120));
        // With moveOnTimer at 150, the intro is still showing after 149 frames and then moves on
        // to Slide1 without a key within 120 more.
        Slides("IntroScene", level).moveOnTimer = 150;
        Host.Run(149);
        Assert.Equal("IntroScene", Application.loadedLevelName);
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "Slide1", 120));
    }

    static Camera MainCamera(Vector3 position)
    {
        Camera camera = Add<Camera>("Main Camera");
        // The tag marks this camera as the main one.
        camera.tag = "MainCamera";
        camera.transform.position = position;
        return camera;
    }

    [Fact]
    public void Billboard_TurnsToTheMainCameraAboutTheVerticalAxisOnly()
    {
        MainCamera(new Vector3(3, 10, 4));
        Billboard board = Add<Billboard>();
        Host.Frame();
        // The board at the origin faces the camera at (3,10,4), which is atan(3/4) = 36.87 degrees
        // around y. The camera's height of 10 must not tilt the board, so x and z stay at 0.
        Near(new Vector3(0, 36.87f, 0), board.transform.eulerAngles);
    }

    [Fact]
    public void CamToAnimTween_SitsBetweenDiveCamTargetAndCameraTarget()
    {
        CamToAnimTween tween = Add<CamToAnimTween>();
        tween.CameraTarget = new GameObject("Head");
        tween.CameraTarget.transform.position = new Vector3(2, 4, 6);
        tween.DiveCamTarget = new GameObject("Dive").transform;
        tween.DiveCamTarget.position = new Vector3(1, 1, 1);
        // Weight 0 puts the object on the dive target and weight 1 on the camera target, the two
        // ends of the blend.
        tween.Weight = 0;
        Host.Frame();
        Assert.Equal(new Vector3(1, 1, 1), tween.transform.position);
        tween.Weight = 1;
        Host.Frame();
        Assert.Equal(new Vector3(2, 4, 6), tween.transform.position);
    }

    [Fact]
    public void ChangeCam_NextCamMovesTheMainCameraThroughCamPos2To6ThenBackTo1()
    {
        Camera camera = MainCamera(new Vector3());
        for (int i = 1; i <= 6; i++)
            new GameObject("CamPos" + i).transform.position = new Vector3(i, 0, 0);
        ChangeCam change = Add<ChangeCam>();
        foreach (int expected in new[] { 2, 3, 4, 5, 6, 1 })
        {
            change.nextCam();
            Assert.Equal(expected, camera.transform.position.x);
        }
    }

    [Fact]
    public void CreateGrid_ALeftClickPaintsABluePixelCountedFromTheTop()
    {
        Screen.width = 64;
        Screen.height = 48;
        CreateGrid grid = Add<CreateGrid>();
        grid.gameObject.AddComponent<MeshRenderer>();
        Host.Frame();
        // On a 48-pixel-high screen, a click at y = 8 from the bottom maps to texture row 48 - 8 =
        // 40, because the grid counts rows from the top. The pixel is checked after both the press
        // frame and the release frame.
        Input.mousePosition = new Vector3(10, 8, 0);
        Input.PressMouse();
        Host.Frame();
        Input.ReleaseMouse();
        Host.Frame();
        Assert.Equal(Color.blue, grid.GetComponent<Renderer>().material.mainTexture.GetPixel(10, 40));
    }

    [Fact]
    public void FPSCounter_ShowsTheSmoothedFrameTimeAndRate()
    {
        FPSCounter counter = Add<FPSCounter>();
        counter.FPSDisplay = Add<Text>();
        Host.Run(300);
        // After 300 frames of 1/60 s, the display shows 16.7 ms and 60 fps.
        Assert.Equal("16.7 ms (60 fps)", counter.FPSDisplay.text);
        Time.deltaTime = 1 / 30f;
        Host.Frame();
        // One 33.3 ms frame moves the shown time only to 18.3 ms, so the value is smoothed rather
        // than taken from the last frame. The rate follows as 1000 / 18.3 ≈ 55.
        Assert.Equal("18.3 ms (55 fps)", counter.FPSDisplay.text);
    }

    [Fact]
    public void Focus_APressStepsTheStageByOne_Stage1GivesBaseLmPlus2()
    {
        Add<Focus_Set>();
        FocusArea area = Add<FocusArea>();
        area.baseLm = 3;
        Renderer renderer = area.gameObject.AddComponent<MeshRenderer>();
        Host.Frame();
        // At stage 0 the lightmap is baseLm itself, 3.
        Assert.Equal(3, renderer.lightmapIndex);
        Input.Press(KeyCode.RightArrow);
        // The arrow is held for four frames but counts once. Stage 1 gives 3 + 2 = 5, and the left
        // arrow brings it back to 3.
        Host.Run(4);
        Assert.Equal(5, renderer.lightmapIndex);
        Input.Release(KeyCode.RightArrow);
        Input.Press(KeyCode.LeftArrow);
        Host.Run(4);
        Assert.Equal(3, renderer.lightmapIndex);
    }

    [Fact]
    public void HideBox_AMagnetClickHidesTheObject_NothingWhileDetectionIsOff()
    {
        HideBox box = Add<HideBox>();
        Host.Frame();
        box.magnetDetectionEnabled = false;
        // A mouse press is the click here. While detection is off the press is ignored; once it is
        // on, the next press hides the box and the sensor reports no click left over afterwards.
        Input.PressMouse();
        Host.Frame();
        Assert.True(box.gameObject.active);
        box.magnetDetectionEnabled = true;
        Input.PressMouse();
        Host.Frame();
        Assert.False(box.gameObject.active);
        Assert.False(CardboardMagnetSensor.CheckIfWasClicked());
    }

    [Fact]
    public void LightFlicker_EasesTowardNewRandomIntensitiesBetweenMinAndMax()
    {
        LightFlicker flicker = Add<LightFlicker>();
        Light light = flicker.gameObject.AddComponent<Light>();
        flicker.min = 0.2f;
        flicker.max = 0.6f;
        // Each of the 600 frames records the current target. More than three distinct targets show
        // that new ones keep being picked, all between min 0.2 and max 0.6, and the light's own
        // intensity stays in that range as it eases toward them.
        float[] targets = Enumerable.Range(0, 600).Select(_ => { Host.Frame(); return flicker.newIntensity; }).Distinct().ToArray();
        Assert.True(targets.Length > 3);
        Assert.All(targets, t => Assert.InRange(t, 0.2f, 0.6f));
        Assert.InRange(light.intensity, 0.2f, 0.61f);
    }

    [Fact]
    public void MeshMerger_MergesTheChildMeshesIntoOneSkinnedMeshWithABonePerChild()
    {
        MeshMerger merger = Add<MeshMerger>("Ship");
        // meshFilters is left empty, yet the meshes of both children are merged.
        merger.meshFilters = new MeshFilter[0];
        GameObject[] parts = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            parts[i] = new GameObject("Part " + i);
            parts[i].transform.parent = merger.transform;
            parts[i].AddComponent<MeshFilter>().mesh = new Mesh { vertices = new Vector3[3], normals = new Vector3[3], uv = new Vector2[3], triangles = new[] { 0, 1, 2 } };
            parts[i].AddComponent<MeshRenderer>();
        }
        // The first part's material is taken before the frame so that the merged renderer can be
        // checked for reusing that exact object.
        Material first = parts[0].GetComponent<Renderer>().material;
        Host.Frame();
        SkinnedMeshRenderer skin = merger.GetComponent<SkinnedMeshRenderer>();
        Assert.Equal("Ship", skin.sharedMesh.name);
        Assert.Equal(6, skin.sharedMesh.vertices.Length);
        // Two three-vertex parts merge into six vertices, and the second part's indices are
        // shifted by 3. Each vertex is weighted to its own part's bone, so the bones are the
        // parts' transforms in order.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, skin.sharedMesh.triangles);
        Assert.Equal(new[] { 0, 0, 0, 1, 1, 1 }, skin.sharedMesh.boneWeights.Select(w => w.boneIndex0));
        Assert.Equal(parts.Select(p => p.transform), skin.bones);
        Assert.Same(first, skin.material);
        Assert.All(parts, p => Assert.False(p.GetComponent<Renderer>().enabled));
    }

    [Fact]
    public void MobileShowcase_AClickTurnsTheCamerasOffTheNextOn()
    {
        EventSystem events = Add<EventSystem>();
        MobileShowcase showcase = Add<MobileShowcase>();
        showcase.cameras = new GameObject("Cameras");
        events.Point(showcase.gameObject);
        // No frame runs between the clicks, so each click acts at once, turning the cameras object
        // off and then back on.
        events.Click();
        Assert.False(showcase.cameras.active);
        events.Click();
        Assert.True(showcase.cameras.active);
    }

    static ModeShift Eyes()
    {
        ModeShift shift = Add<ModeShift>();
        shift.Left_Cam = new GameObject("Left");
        shift.Right_Cam = new GameObject("Right");
        return shift;
    }

    [Fact]
    public void Modes_VREnabledIsKeptOverLevelLoads_OutsideVRTheEyeCamerasAreOff()
    {
        // vrMode is a static of the script, which Host.Clear does not reset, so the test sets it
        // first.
        ModeSettings.vrMode = false;
        ModeSettings settings = Add<ModeSettings>();
        ModeShift flat = Eyes();
        Host.Frame();
        Assert.False(flat.Left_Cam.active);
        Assert.False(flat.Right_Cam.active);

        settings.VR_Enabled();
        Application.LoadLevel("Game");
        Host.Frame();
        // After VR_Enabled and a level load, the settings object survives while the flat
        // ModeShift's object is gone. The checks use the object's bool conversion to tell whether
        // it still exists.
        Assert.True(settings.gameObject);
        Assert.False(flat.gameObject);
        ModeShift vr = Eyes();
        Host.Frame();
        // A ModeShift built after the load finds VR on and turns both eye cameras on.
        Assert.True(vr.Left_Cam.active && vr.Right_Cam.active);
    }

    static PhoneMovement Phone(string surfaceTag)
    {
        Screen.width = 1000;
        Screen.height = 500;
        MainCamera(new Vector3());
        PhoneMovement phone = Add<PhoneMovement>();
        phone.weldingTip = new GameObject("Tip").transform;
        phone.isWeldingNotification = Add<MeshRenderer>("Notification").gameObject;
        phone.isWeldingCorrectPosition = Add<MeshRenderer>("Aim").gameObject;
        phone.weldingMaterial = new GameObject("Weld");
        phone.weldGroup = new GameObject("Weld Group");
        phone.newInstanceEvery = 0.1f;
        BoxCollider surface = Add<BoxCollider>("Surface");
        surface.tag = surfaceTag;
        // The surface carries the given tag and lies 5 units ahead of a main camera at the origin.
        surface.transform.position = new Vector3(0, 0, 5);
        Host.Frame();
        // A click at (900,50), near the bottom right of the 1000×500 screen, held through two
        // frames, turns welding on. touchCount 1 then keeps a touch on the screen.
        Input.mousePosition = new Vector3(900, 50, 0);
        Input.PressMouse();
        Host.Run(2);
        Input.touchCount = 1;
        return phone;
    }

    /// <summary>
    /// The weld group's own transform is counted among its children's, so one is subtracted to
    /// leave only the welds.
    /// </summary>
    static int Welds(PhoneMovement phone) => phone.weldGroup.GetComponentsInChildren(typeof(Transform)).Length - 1;

    [Fact]
    public void PhoneMovement_TiltMoves_WeldButtonToggles_TouchLaysBatchedWeldsOnCanWeldTo()
    {
        PhoneMovement phone = Phone("canWeldTo");
        Assert.Contains("Stop Welding", GUI.shown);
        Assert.Equal(Color.green, phone.isWeldingNotification.GetComponent<Renderer>().material.color);
        Assert.Equal(Color.green, phone.isWeldingCorrectPosition.GetComponent<Renderer>().material.color);
        Host.Run(55);
        Assert.Equal(0, Welds(phone));
        // With a new instance every 0.1 s, no weld is laid in the first 55 frames. Ten welds, 10 ×
        // 0.1 s = 1 s of touching, appear together within 25 frames more.
        Assert.True(Host.RunUntil(() => Welds(phone) == 10, 25));

        Input.acceleration = new Vector3(0.5f, 0, 0);
        Host.Run(60);
        // A tilt of 0.5 on x held for one second moves the phone between 1 and 3 units along x.
        Assert.InRange(phone.transform.position.x, 1, 3);
        Input.PressMouse();
        Host.Run(2);
        Assert.Contains("Start Welding", GUI.shown);
        Assert.Equal(Color.red, phone.isWeldingNotification.GetComponent<Renderer>().material.color);
        // After the button stops welding, the template is renamed so that any clone made after the
        // stop could be found by name, and none appears in 30 frames.
        phone.weldingMaterial.name = "Weld after stop";
        Host.Run(30);
        Assert.Null(GameObject.Find("Weld after stop(Clone)"));
    }

    [Fact]
    public void PhoneMovement_StaysInBounds_AndAimedElsewhereShowsRedAndLaysNoWelds()
    {
        PhoneMovement phone = Phone("Untagged");
        Host.Run(120);
        // On an untagged surface the aim marker turns red, and no weld is laid in two seconds.
        Assert.Equal(Color.red, phone.isWeldingCorrectPosition.GetComponent<Renderer>().material.color);
        Assert.Equal(0, Welds(phone));
        Assert.Null(GameObject.Find("Weld(Clone)"));
        Input.acceleration = new Vector3(1, 1, 0);
        Host.Run(600);
        // Full tilt for ten seconds pins the phone at the corner (10,5,0), and full tilt the other
        // way pins it at (-4,-4,0).
        Assert.Equal(new Vector3(10, 5, 0), phone.transform.position);
        Input.acceleration = new Vector3(-1, -1, 0);
        Host.Run(600);
        Assert.Equal(new Vector3(-4, -4, 0), phone.transform.position);
    }

    [Fact]
    public void PropGlowPulse_PulsesRimPowerOrAGreyTintBetweenMinAndMax()
    {
        PropGlowPulse rim = Add<PropGlowPulse>();
        rim.gameObject.AddComponent<MeshRenderer>();
        PropGlowPulse tint = Add<PropGlowPulse>();
        tint.gameObject.AddComponent<MeshRenderer>();
        // One pulse drives the _RimPower float. The other, with useTintCol set, drives a grey tint
        // whose r, g and b are equal and whose alpha is 1.
        tint.useTintCol = true;
        rim.min = tint.min = 0.2f;
        rim.max = tint.max = 0.8f;
        Host.Frame();
        float[] rims = new float[150], tints = new float[150];
        for (int i = 0; i < 150; i++)
        {
            Host.Frame();
            rims[i] = rim.setMaterial.GetFloat("_RimPower");
            Color c = tint.setMaterial.GetColor("_TintColor");
            Assert.True(c.r == c.g && c.g == c.b && c.a == 1);
            tints[i] = c.r;
        }
        foreach (float[] values in new[] { rims, tints })
        {
            // Over 150 frames, 2.5 s, both values must come within 0.02 of the 0.2 minimum and the
            // 0.8 maximum without going past them.
            Assert.InRange(values.Min(), 0.2f, 0.22f);
            Assert.InRange(values.Max(), 0.78f, 0.8f);
        }
    }

    [Fact]
    public void RotateWithTarget_TakesTheTargetsYawAndKeepsItsOwnPitchAndRoll()
    {
        RotateWithTarget follower = Add<RotateWithTarget>();
        follower.transform.eulerAngles = new Vector3(10, 0, 5);
        follower.targetObject = new GameObject("Target").transform;
        follower.targetObject.eulerAngles = new Vector3(30, 45, 20);
        Host.Frame();
        // The follower keeps its own x of 10 and z of 5 and takes only the target's y of 45,
        // ignoring the target's 30 and 20.
        Assert.Equal(new Vector3(10, 45, 5), follower.transform.eulerAngles);
    }

    [Fact]
    public void Screenshot_SpaceSavesNumberedScreenshotsAtSuperSize()
    {
        string before = Directory.GetCurrentDirectory();
        // The working directory is process-wide, so it is moved to a fresh temporary folder for
        // the files and restored in finally.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        try
        {
            Screen.width = 40;
            Screen.height = 30;
            Add<Screenshot>().superSize = 2;
            for (int i = 0; i < 2; i++)
            {
                Input.Press(KeyCode.Space);
                Host.Frame();
                // The key is released between presses so that each press counts; two presses give
                // Screenshot1 and Screenshot2, numbered from 1.
                Input.Release(KeyCode.Space);
            }
            Assert.True(File.Exists("Screenshot2.jpg"));
            // In a PNG, bytes 16 to 23 are the IHDR width and height, big-endian. A 40×30 screen
            // at superSize 2 gives 80 and 60.
            Assert.Equal(new byte[] { 0, 0, 0, 80, 0, 0, 0, 60 }, File.ReadAllBytes("Screenshot1.jpg").Skip(16).Take(8));
        }
        finally
        {
            Directory.SetCurrentDirectory(before);
        }
    }

    [Fact]
    public void SeaAndTerrainFX_ScrollTextureOffsetsAtSpeedTimesTime()
    {
        Sea_FX sea = Add<Sea_FX>();
        sea.gameObject.AddComponent<MeshRenderer>();
        sea.foam1_Speed = new Vector2(0.1f, 0.2f);
        sea.shore2_Speed = new Vector2(0, -0.5f);
        Terrain_FX terrain = Add<Terrain_FX>();
        terrain.gameObject.AddComponent<MeshRenderer>();
        terrain.water_Ref_Speed = new Vector2(0.3f, 0);
        // Time.time starts at 0 and rises only at the end of each frame, so during the 121st frame
        // it is 120 × 1/60 = 2 s. The offsets are speed × 2: foam (0.2,0.4), shore (0,-1) and
        // refraction (0.6,0).
        Host.Run(121);
        Material m = sea.GetComponent<Renderer>().material;
        Near(new Vector2(0.2f, 0.4f), m.GetTextureOffset("_Foam1"));
        Near(new Vector2(0, -1), m.GetTextureOffset("_Shore2"));
        Near(new Vector2(0.6f, 0), terrain.GetComponent<Renderer>().material.GetTextureOffset("_Water_Refract"));
    }

    [Fact]
    public void SetRenderQueue_SetsAsManyMaterialsAsItHasQueues()
    {
        SetRenderQueue queue = Add<SetRenderQueue>();
        Renderer renderer = queue.gameObject.AddComponent<MeshRenderer>();
        renderer.materials = new[] { new Material(), new Material() };
        Host.Frame();
        // The two materials receive queues 3000 and 2000, in order, one queue each.
        Assert.Equal(new[] { 3000, 2000 }, renderer.materials.Select(m => m.renderQueue));
    }

    [Fact]
    public void SimpleRotateTurnsDegreesAFrame_SpinDegreesASecond()
    {
        SimpleRotate rotate = Add<SimpleRotate>();
        rotate._Direction = new Vector3(0, 10, 0);
        Spin spin = Add<Spin>();
        spin.spin = 90;
        Host.Run(3);
        // SimpleRotate turns by _Direction each frame, so 3 frames × 10 gives 30 degrees.
        Assert.Equal(30, rotate.transform.eulerAngles.y, 3);
        Host.Run(57);
        // Spin turns spin degrees a second, so 60 frames, one second, reach 90. The looser
        // precision allows for float error built up over the frames.
        Assert.Equal(90, spin.transform.eulerAngles.y, 2);
    }

    static GameObject Prefab(string path, string tag)
    {
        GameObject prefab = new GameObject("House") { tag = tag };
        // Registering the prefab takes it out of the scene, so GameObject.Find later finds only
        // the placeholder or the object that replaced it.
        Resources.Register(path, prefab);
        return prefab;
    }

    [Fact]
    public void Theme_KeysPickTheTheme_APlaceholderBecomesItsGenericPrefab()
    {
        Prefab("Prefabs/Generic/House", "Generic");
        Add<Theme>();
        Add<ThemeGrab>("House");
        Host.Frame();
        // With no key pressed, the placeholder named House is replaced by the prefab registered
        // under the Generic folder, which the tag shows.
        Assert.Equal("Generic", GameObject.Find("House").tag);
        Input.Press(KeyCode.Alpha4);
        Host.Run(2);
        // Alpha4 gives theme 3, and in the next test Alpha2 gives the Aztec theme.
        Assert.Equal(3, Theme.theme);
    }

    [Fact]
    public void ThemeGrab_Theme1TakesTheAztecPrefab()
    {
        Prefab("Prefabs/Aztec/House", "Aztec");
        Add<Theme>();
        Input.Press(KeyCode.Alpha2);
        Host.Run(2);
        // The theme is picked before the placeholder is added, so the placeholder's Start already
        // sees the Aztec theme.
        Add<ThemeGrab>("House");
        Host.Frame();
        Assert.Equal("Aztec", GameObject.Find("House").tag);
    }
}
