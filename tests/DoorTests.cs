/*
 * Runs Doors and ColorChanger on the UnityEngine stub under xUnit, and reads sound plays and log
 * lines from the captured console text. xUnit makes a new class instance for each test, so every
 * test gets its own StringWriter. BuildDoor redirects Console to that writer and calls Start
 * before any event. The tests cover the hover tint and its restore, the open and close cycle
 * traced step by step, and the log line for a door without a ColorChanger.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

//Console is captured here, so these tests stay in one class
public class DoorTests
{
	StringWriter console = new StringWriter ();
	ConfigurableJoint joint;
	Doors doors;

	//Builds a door as a scene would, Start first
	void BuildDoor (bool withColorChanger)
	{
		Console.SetOut (console);
		GameObject door = new GameObject ();
		joint = door.AddComponent<ConfigurableJoint> ();
		// A nonzero velocity lets the first assert of the cycle test show that Doors.Start sets it
		// to zero.
		joint.targetAngularVelocity = new Vector3 (5f, 5f, 5f);
		door.AddComponent<Renderer> ();
		if (withColorChanger)
			door.AddComponent<ColorChanger> ().Start ();
		doors = door.AddComponent<Doors> ();
		doors.doorOpenSound = new AudioClip { name = "open" };
		doors.doorCloseSound = new AudioClip { name = "close" };
		doors.doorOpenCloseSpeed = 3;
		doors.Start ();
	}

	[Fact]
	public void HoverTintsAndExitRestoresColourKeptAtStart ()
	{
		Renderer renderer = new GameObject ().AddComponent<Renderer> ();
		renderer.material.color = new Color (1f, 1f, 1f, 1f);
		ColorChanger colorChanger = renderer.gameObject.AddComponent<ColorChanger> ();
		colorChanger.greenColor = 0.5f;
		colorChanger.Start ();
		// The colour is changed after Start, so the exit assert shows that the colour kept at
		// Start comes back, not the one in place before enter.
		renderer.material.color = new Color (0f, 0f, 1f, 1f);

		colorChanger.OnMouseEnter ();
		Assert.Equal (new Color (1f, 0.5f, 0f, 1f), renderer.material.color);
		colorChanger.OnMouseExit ();
		Assert.Equal (new Color (1f, 1f, 1f, 1f), renderer.material.color);
	}

	[Fact]
	public void ClickOpensThenClosesOnNextStepsWithOneCloseSoundOn88thStep ()
	{
		BuildDoor (true);
		Assert.Equal (Vector3.zero, joint.targetAngularVelocity);

		// A click alone changes nothing; the velocity of speed 3 about x only appears on the next
		// FixedUpdate.
		doors.OnMouseDown ();
		Assert.Equal (Vector3.zero, joint.targetAngularVelocity);
		doors.FixedUpdate ();
		Assert.Equal (new Vector3 (3f, 0f, 0f), joint.targetAngularVelocity);
		Assert.Equal ("Play open at (0, 0, 0)\n", console.ToString ());

		doors.OnMouseDown ();
		doors.FixedUpdate ();
		doors.OnMouseDown ();
		doors.FixedUpdate ();
		// After three click-and-step pairs the console holds two open plays and no close play.
		string opened = "Play open at (0, 0, 0)\nPlay open at (0, 0, 0)\n";

		doors.OnMouseDown ();
		// The fourth click turns the door to closing: for 87 steps the velocity is -3 about x and
		// no sound plays, the 88th step plays the close sound once, and 200 more steps add
		// nothing.
		for (int i = 0; i < 87; i++)
			doors.FixedUpdate ();
		Assert.Equal (new Vector3 (-3f, 0f, 0f), joint.targetAngularVelocity);
		Assert.Equal (opened, console.ToString ());
		doors.FixedUpdate ();
		string played = opened + "Play close at (0, 0, 0)\n";
		Assert.Equal (played, console.ToString ());
		for (int i = 0; i < 200; i++)
			doors.FixedUpdate ();
		Assert.Equal (played, console.ToString ());
	}

	[Fact]
	public void DoorWithoutColorChangerLogsItAtStart ()
	{
		BuildDoor (false);
		// Without a ColorChanger, Doors.Start logs this line through Debug.Log, which the stub
		// writes to the console.
		Assert.Equal ("No Handle to ColorChanger script\n", console.ToString ());
	}
}
