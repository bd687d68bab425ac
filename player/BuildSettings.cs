/*
 * Builds the ordered list of levels that the engine loads by name. The list holds 33 story levels
 * named "Scene 1" to "Scene 33", then "Credits", "Menu" and "test1". Each entry pairs a name with
 * an action that the engine runs when it loads that level. Put makes each level's objects: the
 * GameObject constructor registers the object with Engine.objects and adds its Transform, and Put
 * then adds the requested components in order. Test1 builds its level from several objects and
 * sets only the fields that its scripts read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The player's build settings: the levels in order, each with the objects and scripts it puts in place.
// Levels are not scene files here; each is built by code.
public static class BuildSettings
{
	private static readonly Type[] storyScenes =
	{
		typeof(Scene1), typeof(Scene2), typeof(Scene3), typeof(Scene4), typeof(Scene5), typeof(Scene6),
		typeof(Scene7), typeof(Sccene8), typeof(Scene9), typeof(Scene10), typeof(Scene11), typeof(Scene12),
		typeof(Scene13), typeof(Scene14), typeof(Sceen15), typeof(Scene16), typeof(Scene17), typeof(Scene18),
		typeof(Scene19), typeof(Scene20), typeof(Scene21), typeof(Scene22), typeof(Scene23), typeof(Scene24),
		typeof(Scene25), typeof(Scene26), typeof(Scene27), typeof(Scene28), typeof(Scene29), typeof(Scene30),
		typeof(Scene31), typeof(Scene32), typeof(Scene33),
	};

	public static List<KeyValuePair<string, Action>> Levels()
	{
		List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		foreach (Type script in storyScenes)
		{
			// The name comes from the count before the Add, so the first script gives "Scene 1".
			// name is declared inside the loop, so each closure keeps its own value. script is a
			// foreach variable, which C# 5 and later also makes new on each pass.
			string name = "Scene " + (levels.Count + 1);
			levels.Add(Level(name, () => Put(name, script)));
		}
		// Credits, Menu and test1 follow the story scenes at indexes 33 to 35. Index 0 stays
		// "Scene 1", which is the level the player opens when it gets no argument.
		levels.Add(Level("Credits", () => Put("Credits", typeof(creds))));
		levels.Add(Level("Menu", () => Put("Menu", typeof(MenuTitle))));
		levels.Add(Level("test1", Test1));
		return levels;
	}

	// The boat on the water, the cat on the boat, the caverns and the camera; only what the scripts read is set.
	private static void Test1()
	{
		GameObject water = Put("water", typeof(MeshFilter), typeof(scroll));
		water.GetComponent<MeshFilter>().mesh = new Mesh { uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) } };
		// The Rigidbody lets the engine's physics step move the boat. The Collider added last
		// becomes the deck trigger.
		GameObject boat = Put("boat", typeof(Rigidbody), typeof(boatRocking2), typeof(boatRocking), typeof(Collider));
		boat.tag = "platform";
		boat.transform.position = new Vector3(0, 5, 0);
		boatRocking2 buoyancy = boat.GetComponent<boatRocking2>();
		buoyancy.floatHeight = 2;
		buoyancy.bounceDamp = 0.2f;
		Collider deck = boat.GetComponent<Collider>();
		// Engine only checks pairs in which one collider is a trigger. The cat sits 0.5 above the
		// boat's centre, within the y reach of (1 + 1) / 2 = 1, so the two overlap from the first
		// fixed step.
		deck.isTrigger = true;
		deck.size = new Vector3(2, 1, 4);
		GameObject cat = Put("cat", typeof(Collider), typeof(sticky));
		cat.transform.position = new Vector3(0, 5.5f, 0);
		cavernControl caverns = Put("caverns", typeof(cavernControl)).GetComponent<cavernControl>();
		caverns.cavern1 = Put("cavern 1").transform;
		caverns.cavern2 = Put("cavern 2").transform;
		// Cavern 1 starts at the origin and cavern 2 starts 150 units along x.
		caverns.cavern2.position = new Vector3(150, 0, 0);
		GameObject camera = Put("camera", typeof(SmoothLookAt), typeof(HeightLabel));
		camera.GetComponent<SmoothLookAt>().target = boat.transform;
		camera.GetComponent<HeightLabel>().target = boat.transform;
	}

	private static KeyValuePair<string, Action> Level(string name, Action build)
	{
		return new KeyValuePair<string, Action>(name, build);
	}

	/// <summary>
	/// The engine sends messages in the order of this list, object by object and component by
	/// component.
	/// </summary>
	private static GameObject Put(string name, params Type[] components)
	{
		GameObject gameObject = new GameObject(name);
		foreach (Type component in components)
			gameObject.AddComponent(component);
		return gameObject;
	}
}
