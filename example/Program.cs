// The start: plays the host's part. It builds the scene that the editor would hold, then plays commands from standard input.
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

// Builds a scene with a player, a camera carrying the three controllers, walkable ground, a wall,
// an old man and a spinning Pickup coin, then replays commands from standard input. Each line may
// move the mouse or player, add a subtitle or wait. It then runs 0.25-second frames and prints the
// time, cursor, camera position, coin angle and any new subtitles.
var player = new GameObject("Player");
var cam = new GameObject("Main Camera");
cam.transform.position = new(0, 0, -10);
Camera.main = cam.AddComponent<Camera>();
cam.AddComponent<cameraController>().player = player;
var game = cam.AddComponent<GameController>();
var cursor = cam.AddComponent<CursorController>();

// Only the ground is walkable, spanning -25 to 25 in x and y, so the wall centred at x 35 lies
// outside it.
NavMesh.walkable.Add(Box("Ground", 50, 0, 0));
Box("Wall", 10, 35, 0);
Box("Old Man", 2, 10, -1);
var coin = Box("Coin", 1, 20, -1).gameObject;
coin.tag = "Pickup";
coin.AddComponent<rotate>();

game.UI_Canvas = new GameObject("Canvas");
game.UI_Messagebox_Prefab = new GameObject("Messagebox");
game.UI_Messagebox_Prefab.AddComponent<Text>();
cursor.walkingcur = new() { name = "walking" };
cursor.talkingcur = new() { name = "talking" };
cursor.nowalkingcur = new() { name = "nowalking" };
cursor.objectcur = new() { name = "object" };

// Unity starts the scripts before the first frame.
MonoBehaviour.Frame(0);
var subtitles = game.UI_Canvas.transform.children;
var shown = 0;
for (string line; (line = Console.ReadLine()) != null;)
{
	var word = line.Split(' ');
	var frames = 1;
	switch (word[0])
	{
		case "mouse": Input.mousePosition = At(word); break;
		case "player": player.transform.position = At(word); break;
		case "say": game.AddSubTitle(line[4..]); break;
		// The cast truncates: wait 1 gives 4 frames, while wait 0.1 gives none and only prints.
		case "wait": frames = (int)(float.Parse(word[1]) / 0.25f); break;
	}
	for (var i = 0; i < frames; i++) MonoBehaviour.Frame(0.25f);
	var p = cam.transform.position;
	Console.WriteLine($"{Time.time}s cursor {Cursor.texture.name} camera {p.X} {p.Y} {p.Z} coin {coin.transform.eulerAngles.Z}");
	// shown counts the subtitles already printed, so each one prints only once.
	for (; shown < subtitles.Count; shown++) Console.WriteLine("subtitle " + subtitles[shown].gameObject.GetComponentInChildren<Text>().text);
}

static Vector3 At(string[] word) => new(float.Parse(word[1]), float.Parse(word[2]), 0);

static Collider Box(string name, float size, float x, float z)
{
	var box = new GameObject(name);
	box.transform.position = new(x, 0, z);
	var c = box.AddComponent<Collider>();
	c.size = new(size, size, 0);
	return c;
}
