/*
 * Drives Program and the engine stub through whole frames and checks only what they print. The
 * constructor empties the shared scene and captures console output before each test, but it does
 * not reset the static Screen, Input and Application fields.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests {
	StringWriter screen = new();

	public JobTests() {
		Engine.scene.Clear();
		Console.SetOut(screen);
	}

	[Fact]
	public void TitleScreenInsetsOnSmallScreensLoadsGameAndQuits() {
		Console.SetIn(new StringReader("Mouse0"));
		Program.Main(["800", "600"]);
		Engine.scene.Clear();
		Console.SetIn(new StringReader("Escape\nMouse0"));
		// The loop checks Application.quit before reading, so after Escape quits, the trailing
		// Mouse0 is never read.
		Program.Main(["1920", "1080"]);
		Assert.Equal("load Game\ninset -256,-256 512x512\nquit\ninset 0,0 0x0\n", screen.ToString());
	}

	[Fact]
	public void CrosshairIsCentredAndAHeartOnlyOverLayer8Within10Units() {
		var camera = Program.BuildGame();
		Engine.Frame();
		camera.parent.position = new Vector3(0, 0, -6);
		new GameObject { layer = 9 }.AddComponent<SphereCollider>();
		Engine.Frame();
		// 928,508 is half of the 1920 by 1080 screen less the 64-pixel texture; with the rig at z
		// -6, the door's near surface is 10.5 units away.
		Assert.Equal("draw heart at 928,508 64x64\ndraw standard at 928,508 64x64\n", screen.ToString());
	}

	[Fact]
	public void Fire2AtTheDoorTeleportsTheRigAfterTheDelay() {
		var camera = Program.BuildGame();
		Engine.Frame("Fire2");
		camera.forward = new(1, 0, 0);
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(default, camera.position);
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(new Vector3(20, 0, 0), camera.parent.position);
	}

	[Fact]
	public void Fire2AtALayer8ColliderWithoutWatchableDoesNothing() {
		var camera = Program.BuildGame();
		camera.parent.position = new Vector3(0, 0, -6);
		// This collider at the origin is hit 5.5 units out, nearer than the door's 10.5, so the
		// ray stops at it.
		new GameObject { layer = 8 }.AddComponent<SphereCollider>();
		Engine.Frame("Fire2");
		for (var i = 0; i < 4; i++) Engine.Frame();
		Assert.Contains("heart", screen.ToString());
		Assert.Equal(new Vector3(0, 0, -6), camera.position);
	}
}
