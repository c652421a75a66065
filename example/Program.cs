/*
 * The example: plays the engine's part for a round of level 1. It opens "level1", taps start,
 * holds the accelerator, delivers the Pickup and Destination triggers, lets the game load the
 * level-complete screen, and prints what the game did.
 */
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Open resets the engine and sets LevelLoaded to Scenes.Build before this handler is
		// added, so each later load is built before its name is printed.
		Scenes.Open("level1");
		Host.LevelLoaded += level => Console.WriteLine("scene loaded: " + level);
		Console.WriteLine("scene loaded: " + Application.loadedLevelName);
		// Two frames run Awake and Start on the level's scripts before any object is looked up or
		// clicked.
		Host.Step(2);

		JControlledCar truck = GameObject.Find("truck1").GetComponent<JControlledCar>();
		Host.Click(GameObject.Find("start").guiTexture);
		Console.WriteLine("start tapped: kinematic " + truck.rigidbody.isKinematic + ", camera view " + JControlledCar.camview);

		Vector2 pedal = GameObject.Find("accelerator").guiTexture.GetScreenRect().center;
		// The touch sits at the pedal's centre, and Stationary keeps it held through every frame
		// of the next Run until touches are emptied.
		Input.touches = new[] { new Touch { fingerId = 1, position = pedal, phase = TouchPhase.Stationary } };
		Host.Run(1);
		Console.WriteLine("accelerator held, gear " + truck.CurrentGear + ", wheels' torque: "
			+ string.Join(", ", truck.wheels.Select(w => w.end + " " + w.col.motorTorque.ToString("F0"))));
		Input.touches = new Touch[0];

		Host.Trigger(truck.gameObject, GameObject.Find("Pickup").GetComponent<Collider>());
		Console.WriteLine("children picked up: camera view " + JControlledCar.camview);
		Host.Run(3);
		Console.WriteLine("2.5 s later: camera view " + JControlledCar.camview);

		Host.Trigger(truck.gameObject, GameObject.Find("Destination").GetComponent<Collider>());
		Console.WriteLine("school reached after " + JControlledCar.timeseconds + " s");
		// A LoadLevel made in these frames clears the level at the frame's end, and Build then
		// makes the level-complete screen.
		Host.Run(1.5f);

		// LevelComplete builds all three stars at alpha 0, so only stars raised to full alpha
		// count.
		string stars = string.Join(" ", new[] { "1star", "2star", "3star" }.Where(s => GameObject.Find(s).guiTexture.color.a == 1));
		Console.WriteLine("stars shown: " + stars);
		Console.WriteLine("labels: " + string.Join(" | ", GUI.Labels.Select(l => l.text)));
		Console.WriteLine("level score " + Levelcomplete.levelscore + ", total score " + PlayerPrefs.GetInt(gameEnum.Score)
			+ ", levels unlocked " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}
}
