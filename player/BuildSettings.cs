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
			string name = "Scene " + (levels.Count + 1);
			levels.Add(Level(name, () => Put(name, script)));
		}
		levels.Add(Level("Credits", () => Put("Credits", typeof(creds))));
		levels.Add(Level("Menu", () => Put("Menu", typeof(MenuTitle))));
		levels.Add(Level("test1", () => { }));
		return levels;
	}

	private static KeyValuePair<string, Action> Level(string name, Action build)
	{
		return new KeyValuePair<string, Action>(name, build);
	}

	private static GameObject Put(string name, params Type[] components)
	{
		GameObject gameObject = new GameObject(name);
		foreach (Type component in components)
			gameObject.AddComponent(component);
		return gameObject;
	}
}
