using System;
using System.Linq;
using UnityEngine;

// The host's part for the treasure hunt: builds the scene, points the gaze as the player's head
// would, runs the frames, and tells what happens. Unity's frame loop is the stand-in's Host.
HuntScene scene = new HuntScene();
Host.Frame();
Report("The hunt starts");

Walk(scene.WaypointTut);
Chests[] digOrder = { Chests.Four, Chests.Two, Chests.One, Chests.Three };
for (int i = 0; i < digOrder.Length; i++)
{
    Chests chest = digOrder[i];
    if (i > 0)
        Walk(scene.Waypoints[i - 1]);
    scene.Gaze.Point(scene.Chests[chest]);
    Host.RunUntil(() => OpenChest.CurrentChests != chest);
    scene.Gaze.Point(null);
    Report("Dug chest " + chest + "; the map shows " + MapSprite.Map.sprite.name);
}
Console.WriteLine(scene.Door.GetComponent<Animator>().GetBool("Open") ? "The exit door opens" : "The exit door stays shut");
Walk(scene.WaypointExit);

scene.ExitArea.SendMessage("OnTriggerEnter", scene.PlayerObject.GetComponent<BoxCollider>());
Host.RunUntil(() => scene.Fade.GetBool("Play"));
Host.Run(10);
Console.WriteLine("Fading out: music at " + scene.Music.volume + ", ambient sound at " + scene.Ambient.volume);
scene.Fade.Play("Promo");
Host.RunUntil(() => Application.loadedLevelName == "Promo");
Console.WriteLine("Level loaded: " + Application.loadedLevelName);

void Walk (GameObject waypoint)
{
    scene.Gaze.Point(waypoint);
    Host.RunUntil(() => Player.Moving);
    Host.RunUntil(() => !Player.Moving);
    scene.Gaze.Point(null);
    Report("Walked to " + waypoint.name);
}

void Report (string step)
{
    Vector3 p = scene.PlayerObject.transform.position;
    string shown = string.Join(", ", new[] { scene.WaypointTut, scene.WaypointExit }.Concat(scene.Waypoints).Where(w => w.activeInHierarchy).Select(w => w.name));
    Console.WriteLine($"{step}: the player stands at ({p.x:0.#}, {p.y:0.#}, {p.z:0.#}); waypoints shown: {shown}");
}
