// Plays the engine's part.
using System;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		// Exactly two arguments set screen width then height; any other count keeps the stub's
		// 1920 by 1080.
		if (args.Length == 2) {
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		var gui = new GameObject().AddComponent<GUITexture>();
		gui.gameObject.AddComponent<MainScreen>();
		Transform camera = null;
		string line;
		// Each input line runs one frame with its space-separated words as the held inputs; the
		// loop stops at end of input or once Application.Quit has run.
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			Engine.Frame(line.Split());
			Console.WriteLine(camera == null ? "inset " + gui.pixelInset : "rig " + camera.parent.position);
			if (Application.levelToLoad == "Game") {
				// Clearing the request builds the game only once; from then on each frame prints
				// the rig position instead of the inset.
				Application.levelToLoad = null;
				camera = BuildGame();
			}
		}
	}

	public static Transform BuildGame() {
		Engine.scene.Clear();
		var camera = new GameObject();
		camera.transform.parent = new GameObject().transform;
		var crosshair = camera.AddComponent<Crosshair>();
		crosshair.StandardCrosshairTexture = new Texture2D(64, 64) { name = "standard" };
		crosshair.HeartCrosshairTexture = new Texture2D(64, 64) { name = "heart" };
		camera.AddComponent<Interaction>().intDelay = 0.3f;
		var door = new GameObject { layer = 8 };
		door.transform.position = new Vector3(0, 0, 5);
		door.AddComponent<SphereCollider>();
		var target = new GameObject().transform;
		target.position = new Vector3(20, 0, 0);
		door.AddComponent<LookManager>().targetPoint = target;
		return camera.transform;
	}
}
