/*
 * Typing scripts are driven through a simulated engine: each test builds a GameObject with
 * components, advances frames or time, then checks the drawn label, GUIText text, played clips,
 * loaded level or reports. Engine state is static and shared, so it is reset per test and parallel
 * runs are disabled.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The typing scripts (story scenes, a, Gui) as the stand-in hosts them.
public class TypingTests
{
	public TypingTests()
	{
		// Reset runs before every test because Engine fields outlive each test instance.
		Engine.Reset();
		Engine.output = TextWriter.Null;
		Engine.buildSettings = BuildSettings.Levels();
	}

	private static string Label()
	{
		// Single throws unless exactly one label was drawn, so every check also asserts one label.
		return Engine.drawn.Single().text;
	}

	[Fact]
	public void StorySceneTypesAfterTheSpeakerOneCharacterAndOneClipPerPauseAndAClickAsksForTheNext()
	{
		GameObject scene = new GameObject("Scene 1");
		AudioSource source = scene.AddComponent<AudioSource>();
		scene.AddComponent<Scene1>().sound = new AudioClip();
		Engine.Frame();
		Assert.Equal("Narrator\n", Label());
		Engine.RunFor(0.05);
		Assert.Equal("Narrator\n\t", Label());
		Assert.Equal(2, source.played.Count);
		Player.Click(new Vector2());
		Assert.Equal("Scene 2", Engine.level);
	}

	[Fact]
	public void StorySceneWithoutAClipPlaysNothing()
	{
		GameObject scene = new GameObject("Scene 3");
		AudioSource source = scene.AddComponent<AudioSource>();
		scene.AddComponent<Scene3>();
		Engine.RunFor(10);
		Assert.EndsWith("reincarnated as cat.", Label());
		Assert.Empty(source.played);
	}

	[Fact]
	public void GuiTypesTheTextItsGuiTextHeldFromEmpty()
	{
		GameObject title = new GameObject("title");
		GUIText text = title.AddComponent<GUIText>();
		text.text = "Hi!";
		title.AddComponent<Gui>();
		Engine.Frame();
		Assert.Equal("H", text.text);
		Engine.RunFor(5);
		Assert.Equal("Hi", text.text);
		Engine.RunFor(5);
		Assert.Equal("Hi!", text.text);
	}

	[Fact]
	public void ATypesItsLineFromAnEmptyLabelAndAHeldClickAsksOnceForALevelNotInTheBuildSettingsWhichLeavesItAsItIs()
	{
		new GameObject("a").AddComponent<a>();
		Engine.Frame();
		Assert.Equal("B", Label());
		Engine.RunFor(5);
		Assert.Equal("Bo", Label());
		Engine.Click(new Vector2(), 3);
		Engine.RunFor(0.05);
		Assert.Null(Engine.level);
		// A held click must produce only one report, and the level stays null because the empty
		// name isn't listed.
		Assert.Equal("Level '' couldn't be loaded because it has not been added to the build settings.", Engine.reports.Single());
		Assert.Equal("Bo", Label());
	}
}
