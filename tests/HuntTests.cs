using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The treasure hunt, on the scene that the example builds.</summary>
public class HuntTests : SceneTest
{
    static HuntScene Begin()
    {
        HuntScene scene = new HuntScene();
        Host.Frame();
        return scene;
    }

    [Fact]
    public void Walk_GazeFillsTheIconThenThePlayerWalksThereAndOnlyItsNeighboursStay()
    {
        HuntScene scene = Begin();
        GameObject tut = scene.WaypointTut;
        Image icon = tut.GetComponent<MovePlayerToObject>().WalkIcon;
        scene.Gaze.Point(tut);
        // Thirty frames are half a second. A fill between 0.4 and 0.6 means the icon takes about a
        // second to fill, and the walk must not have started yet.
        Host.Run(30);
        Assert.Equal(Color.green, tut.GetComponent<Renderer>().material.color);
        Assert.InRange(icon.fillAmount, 0.4f, 0.6f);
        Assert.False(Player.Moving);

        // Up to 40 more frames, about two-thirds of a second, must be enough for the fill to
        // complete and the walk to begin.
        Assert.True(Host.RunUntil(() => Player.Moving, 40));
        // The checks come one frame after Moving turns true, so the walk has had a frame to set
        // the Walking flag and swap the waypoint's mesh.
        Host.Frame();
        Assert.True(Player.CharacterAnim.GetBool("Walking"));
        Mesh hidden = tut.GetComponent<MeshFilter>().mesh;
        Assert.NotEqual("Capsule", hidden.name);
        // A second frame must leave the same mesh object in place, so the swap is made once and
        // not every frame, and the icon is back at empty.
        Host.Frame();
        Assert.Same(hidden, tut.GetComponent<MeshFilter>().mesh);
        Assert.Equal(0, icon.fillAmount);

        // The walk must end within 200 frames. The player then stands at the waypoint's spot at
        // height 1.8, the capsule mesh is back, and only the first listed waypoint stays active.
        Assert.True(Host.RunUntil(() => !Player.Moving, 200));
        Assert.Equal(new Vector3(0, 1.8f, 4), scene.PlayerObject.transform.position);
        Assert.False(Player.CharacterAnim.GetBool("Walking"));
        Assert.Equal("Capsule", tut.GetComponent<MeshFilter>().mesh.name);
        Assert.True(scene.Waypoints[0].active);
        Assert.False(scene.Waypoints[1].active);

        // The collisions are sent directly as messages with an empty Collision. Entering hides the
        // waypoint's first child, and leaving shows it again.
        tut.SendMessage("OnCollisionEnter", new Collision());
        Assert.False(tut.transform.GetChild(0).gameObject.active);
        tut.SendMessage("OnCollisionExit", new Collision());
        Assert.True(tut.transform.GetChild(0).gameObject.active);
    }

    [Fact]
    public void GazingAwayEarly_CancelsTheWalkAndTheDig()
    {
        HuntScene scene = Begin();
        GameObject chest = scene.Chests[Chests.Four];
        scene.Gaze.Point(scene.WaypointTut);
        Host.Run(30);
        // Moving the gaze to the chest after half a fill turns the waypoint red and empties its
        // icon at once, before any further frame runs.
        scene.Gaze.Point(chest);
        Assert.Equal(Color.red, scene.WaypointTut.GetComponent<Renderer>().material.color);
        Assert.Equal(0, scene.WaypointTut.GetComponent<MovePlayerToObject>().WalkIcon.fillAmount);
        // 120 frames, two seconds on the chest, is less than the three-second dig, so pointing at
        // nothing afterwards must empty the dig bar.
        Host.Run(120);
        scene.Gaze.Point(null);
        Assert.Equal(0, chest.GetComponent<OpenChest>().Dig.fillAmount);
        // After 200 more frames nothing has happened: the player is still at its start spot, the
        // chest order is unchanged and the chest keeps its collider.
        Host.Run(200);
        Assert.False(Player.Moving);
        Assert.Equal(new Vector3(0, 1.8f, 0), scene.PlayerObject.transform.position);
        Assert.Equal(Chests.Four, OpenChest.CurrentChests);
        Assert.NotNull(chest.GetComponent<BoxCollider>());
    }

    [Fact]
    public void Dig_FillsForThreeSecondsThenOpensTheChestAndShowsTheNext()
    {
        HuntScene scene = Begin();
        GameObject four = scene.Chests[Chests.Four];
        scene.Gaze.Point(four);
        // Sixty frames are one second of the three-second dig, so the bar is near one third, 0.3
        // to 0.34.
        Host.Run(60);
        Assert.InRange(four.GetComponent<OpenChest>().Dig.fillAmount, 0.3f, 0.34f);
        Assert.False(scene.Chests[Chests.Two].active);

        // The remaining two seconds are 120 frames, and 130 gives a few frames of slack for the
        // opening to land.
        Assert.True(Host.RunUntil(() => OpenChest.CurrentChests == Chests.Two, 130));
        Assert.True(four.transform.GetChild(1).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("TreasureChest_Discover"));
        Assert.True(Player.CharacterAnim.GetBool("Dig"));
        Assert.Equal("Map piece Four", MapSprite.Map.sprite.name);
        Assert.Same(scene.FoundSound, four.GetComponent<AudioSource>().lastOneShot);
        // Opening chest Four removes its collider, hides its first child, shows chest Two and
        // turns the waypoint parent back on, while the tutorial waypoint stays off but listed.
        Assert.Null(four.GetComponent<BoxCollider>());
        Assert.False(four.transform.GetChild(0).gameObject.active);
        Assert.True(scene.Chests[Chests.Two].active);
        Assert.True(scene.WaypointParent.active);
        Assert.Contains(scene.WaypointTut, Waypoints.StaticWaypointGameObjects);
        Assert.False(scene.WaypointTut.active);
    }

    [Fact]
    public void Digs_GoFourTwoOneThree_AndTheLastOpensTheExitDoor()
    {
        HuntScene scene = Begin();
        Animator door = scene.Door.GetComponent<Animator>();
        // Each pair is a chest and the chest the order moves to after it. End follows Three.
        foreach ((Chests chest, Chests next) in new[] { (Chests.Four, Chests.Two), (Chests.Two, Chests.One), (Chests.One, Chests.Three), (Chests.Three, Chests.End) })
        {
            Assert.False(door.GetBool("Open"));
            scene.Gaze.Point(scene.Chests[chest]);
            // 200 frames cover one three-second dig, which is 180 frames.
            Assert.True(Host.RunUntil(() => OpenChest.CurrentChests != chest, 200));
            Assert.Equal(next, OpenChest.CurrentChests);
            Assert.Equal("Map piece " + chest, MapSprite.Map.sprite.name);
            Assert.False(scene.Chests[chest].transform.GetChild(0).gameObject.active);
        }
        // The last chest plays the DiscoverItem state, unlike chest Four in the dig test. Its
        // opening also opens the door, shows the exit waypoint and plays the exit sound.
        Assert.True(scene.Chests[Chests.Three].transform.GetChild(1).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("TreasureChest_DiscoverItem"));
        Assert.True(door.GetBool("Open"));
        Assert.True(scene.WaypointExit.active);
        Assert.Same(scene.ExitSound, scene.Door.GetComponent<AudioSource>().lastOneShot);
    }

    [Fact]
    public void Leave_TheExitAreaStopsInputFadesOutAndLoadsPromoAtTheEndOfTheFade()
    {
        HuntScene scene = Begin();
        // The player's collider entering the exit trigger is sent as a message. It switches off
        // the events object and both camera-control behaviours, and starts the fade.
        scene.ExitArea.SendMessage("OnTriggerEnter", scene.PlayerObject.GetComponent<BoxCollider>());
        Assert.False(scene.Events.active);
        Assert.False(scene.Camera.GetComponent<OpenDiveSensor>().enabled);
        Assert.False(scene.Camera.GetComponent<DiveMouseLook>().enabled);
        Assert.True(scene.Canvas.active);
        Assert.True(scene.Fade.GetBool("Play"));

        // Eleven frames are enough for the music and the ambience to reach zero volume, but no
        // level loads yet.
        Host.Run(11);
        Assert.Equal(0, scene.Music.volume);
        Assert.Equal(0, scene.Ambient.volume);
        Assert.Equal("", Application.loadedLevelName);
        // The load follows only once the fade animator is put in its Promo state, and it lands at
        // the end of the next frame.
        scene.Fade.Play("Promo");
        Host.Frame();
        Assert.Equal("Promo", Application.loadedLevelName);
    }

    [Fact]
    public void FacePlayer_KeepsTheObjectTurnedToThePlayer()
    {
        Player player = Add<Player>("Player");
        player.transform.position = new Vector3(3, 0, 3);
        FacePlayer icon = Add<FacePlayer>("Icon");
        Host.Frame();
        // The icon sits at the origin. A player at (3,0,3) lies 45 degrees clockwise of +z, and
        // one at (-3,0,3) lies at -45 degrees, which the euler angle reads as 315.
        Assert.Equal(45, icon.transform.eulerAngles.y, 3);
        player.transform.position = new Vector3(-3, 0, 3);
        Host.Frame();
        Assert.Equal(315, icon.transform.eulerAngles.y, 3);
    }
}
