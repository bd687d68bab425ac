using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

// The console player: it hands its build settings to the stand-in, loads a level and runs frames while
// it reads commands from standard input, printing what changed after each.
public static class Player
{
	public static void Main(string[] args)
	{
		Engine.buildSettings = BuildSettings.Levels();
		List<string> loaded = new List<string>();
		Engine.levelLoaded += loaded.Add;
		Application.LoadLevel(args.Length > 0 ? args[0] : Engine.buildSettings[0].Key);
		Engine.Frame();
		string shown = "";
		string line = "";
		while (line != null && line.Trim() != "quit" && !Engine.quit)
		{
			Run(line.Trim());
			loaded.ForEach(name => Console.WriteLine("== " + name));
			loaded.Clear();
			string drawing = Describe();
			if (drawing != shown)
				Console.Write(drawing);
			shown = drawing;
			line = Console.ReadLine();
		}
		if (Engine.quit)
			Console.WriteLine("Application.Quit: the player ends.");
	}

	private static void Run(string command)
	{
		string[] words = command.Split(new[] { ' ' }, 2);
		double seconds;
		if (command == "")
			return;
		if (words[0] == "wait" && words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Engine.RunFor(seconds);
		else if (command == "click")
			Click(new Vector2(-1, -1));
		else if (words[0] == "press" && words.Length == 2)
		{
			if (!Press(words[1]))
				Console.WriteLine("No button says '" + words[1] + "'.");
		}
		else if (command == "show")
			Show();
		else
			Console.WriteLine("Commands: wait SECONDS, click, press TEXT, show, quit.");
	}

	// The left button down for one frame, then up for the frame in which a level it asked for is loaded.
	public static void Click(Vector2 position)
	{
		Engine.Click(position);
		Engine.Frame();
		if (!Engine.quit)
			Engine.Frame();
	}

	// A click on the middle of the button that the last frame drew with that text.
	public static bool Press(string text)
	{
		foreach (Engine.Drawing drawing in Engine.drawn)
		{
			if (drawing.isButton && drawing.text == text)
			{
				Rect r = drawing.position;
				Click(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
				return true;
			}
		}
		return false;
	}

	// Each object of the level with its world position, and a mesh's first UV.
	private static void Show()
	{
		foreach (GameObject o in Engine.objects)
		{
			MeshFilter filter = o.GetComponent<MeshFilter>();
			Console.WriteLine(o.name + " " + o.transform.position + (filter ? " uv " + filter.mesh.uv[0] : ""));
		}
	}

	// What the level draws: GUIText texts, each label's text, and the buttons on one line.
	public static string Describe()
	{
		StringBuilder text = new StringBuilder();
		foreach (GUIText guiText in Engine.objects.Select(o => o.GetComponent<GUIText>()).Where(t => t))
			text.AppendLine(guiText.text);
		bool buttons = false;
		foreach (Engine.Drawing drawing in Engine.drawn)
		{
			if (buttons && !drawing.isButton)
				text.AppendLine();
			else if (buttons)
				text.Append(' ');
			text.Append(drawing.isButton ? "[" + drawing.text + "]" : drawing.text + Environment.NewLine);
			buttons = drawing.isButton;
		}
		if (buttons)
			text.AppendLine();
		return text.ToString();
	}
}
