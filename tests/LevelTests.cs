/*
 * Plays the build's levels through the same engine calls and Player helpers that the console
 * player uses. Each test starts from a reset engine with its output silenced and the real build
 * settings installed. Load requests a level and runs one frame, so the level's objects exist and
 * their Start messages have run before anything is checked. Player.Click and Press then run the
 * two frames that a click needs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The levels of the player's build settings, played as the player plays them.
public class LevelTests
{
	public LevelTests()
	{
		Engine.Reset();
		Engine.output = TextWriter.Null;
		Engine.buildSettings = BuildSettings.Levels();
	}

	private static void Load(string level)
	{
		Application.LoadLevel(level);
		Engine.Frame();
	}

	[Fact]
	public void TheStoryChainShowsEverySceneInOrderThenTheCreditsOneHeldClickEach()
	{
		List<string> loaded = new List<string>();
		Engine.levelLoaded += loaded.Add;
		try
		{
			Load("Scene 1");
			// The cap of 40 loads ends the loop if levels keep loading without ever reaching
			// Credits.
			while (Engine.level != "Credits" && loaded.Count < 40)
			{
				Engine.RunFor(1);
				// Single throws unless the story level drew exactly one item.
				Assert.Contains("\n", Engine.drawn.Single().text);
				// A click held for a few frames is one press: the next level does not see it.
				Engine.Click(new Vector2(), 5);
				Engine.RunFor(0.1);
			}
		}
		finally
		{
			// levelLoaded is static, so the handler must come off or it would keep filling this
			// list in later tests.
			Engine.levelLoaded -= loaded.Add;
		}
		IEnumerable<string> expected = Enumerable.Range(1, 33).Select(n => "Scene " + n).Append("Credits");
		Assert.Equal(expected, loaded);
	}

	[Fact]
	public void TheCreditsShowTheirTextAndAClickGoesBackToTheMenu()
	{
		Load("Credits");
		// Describe ends lines with Environment.NewLine, so the carriage returns are stripped to
		// compare on any platform.
		Assert.Equal("We don't want to take credit for this mess.\n", Player.Describe().Replace("\r", ""));
		Player.Click(new Vector2());
		Assert.Equal("Menu", Engine.level);
	}

	[Fact]
	public void TheMenuShowsTheTitleAndItsButtonsLoadTheirLevelsOrQuit()
	{
		Load("Menu");
		Assert.Equal("Phil's Saga\n[Play] [Credits] [Exit]\n", Player.Describe().Replace("\r", ""));
		Assert.True(Player.Press("Play"));
		Assert.Equal("test1", Engine.level);
		Load("Menu");
		Assert.True(Player.Press("Credits"));
		Assert.Equal("Credits", Engine.level);
		Load("Menu");
		Assert.False(Player.Press("Options"));
		Assert.True(Player.Press("Exit"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ButtonDrawsTheSameButtonsWithoutTheTitle()
	{
		// No level is loaded here. The object goes straight into the reset engine, and the next
		// frame runs its Start and OnGUI.
		new GameObject("buttons").AddComponent<button>();
		Engine.Frame();
		Assert.Equal("[Play] [Credits] [Exit]\n", Player.Describe().Replace("\r", ""));
		Assert.True(Player.Press("Play"));
		Assert.Equal("test1", Engine.level);
		// Reset clears the loaded level, so the second object starts from an empty engine.
		Engine.Reset();
		new GameObject("buttons").AddComponent<button>();
		Engine.Frame();
		Assert.True(Player.Press("Exit"));
		Assert.True(Engine.quit);
	}
}
