//Plays the Unity engine's part for one door (see README.md)
using System;
using System.Globalization;
using UnityEngine;

//Build the door as a scene would
GameObject door = new GameObject ();
// The joint and renderer are kept here so the loop can print the state that the scripts leave on
// them after each input line.
ConfigurableJoint joint = door.AddComponent<ConfigurableJoint> ();
Renderer renderer = door.AddComponent<Renderer> ();
// The door starts white before Start runs, and ColorChanger.Start keeps this colour so that
// OnMouseExit can restore it later.
renderer.material.color = new Color (1f, 1f, 1f, 1f);
ColorChanger colorChanger = door.AddComponent<ColorChanger> ();
Doors doors = door.AddComponent<Doors> ();
doors.doorOpenSound = new AudioClip { name = "door-open" };
doors.doorCloseSound = new AudioClip { name = "door-close" };

//Inspector values
if (args.Length == 5) {
	// Exactly five arguments set red, green, blue, alpha and the door speed; any other count keeps
	// the scripts' own field values. The floats are parsed with the invariant culture, so "0.5"
	// reads the same in every locale.
	colorChanger.redColor = float.Parse (args[0], CultureInfo.InvariantCulture);
	colorChanger.greenColor = float.Parse (args[1], CultureInfo.InvariantCulture);
	colorChanger.blueColor = float.Parse (args[2], CultureInfo.InvariantCulture);
	colorChanger.AlphaColor = float.Parse (args[3], CultureInfo.InvariantCulture);
	doors.doorOpenCloseSpeed = int.Parse (args[4]);
}

// Start is called once, before any input, as a scene would call it before the first event.
colorChanger.Start ();
doors.Start ();

string line;
while ((line = Console.ReadLine ()) != null) {
	// Each line is one command: enter, exit, click, or "step N", which runs N FixedUpdate calls;
	// any other word does nothing but still prints the state.
	string[] words = line.Split (' ');
	if (words[0] == "enter")
		colorChanger.OnMouseEnter ();
	else if (words[0] == "exit")
		colorChanger.OnMouseExit ();
	else if (words[0] == "click")
		doors.OnMouseDown ();
	else if (words[0] == "step")
		for (int i = int.Parse (words[1]); i > 0; i--)
			doors.FixedUpdate ();
	Console.WriteLine ("color " + renderer.material.color + " velocity " + joint.targetAngularVelocity);
}
