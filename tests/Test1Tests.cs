/*
 * Loads level "test1" from the real build settings and runs one frame, so every Start message and
 * one fixed step at time 0 have run before each test. The tests then advance time in frames of
 * 1/60 s, with fixed steps of 0.02 s. They check the boat, cat, caverns, water and camera through
 * their positions, velocities and UVs, and through what the GUI drew.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Level "test1" as the player builds it: the boat, the cat, the caverns, the water and the camera.
public class Test1Tests
{
	private readonly Transform boat, cat, camera;

	public Test1Tests()
	{
		Engine.Reset();
		Engine.output = TextWriter.Null;
		Engine.buildSettings = BuildSettings.Levels();
		Application.LoadLevel("test1");
		Engine.Frame();
		boat = Find("boat");
		cat = Find("cat");
		camera = Find("camera");
	}

	private static Transform Find(string name)
	{
		return Engine.objects.Find(o => o.name == name).transform;
	}

	[Fact]
	public void TheBoatFallsFreelyAboveItsFloatHeightThenSettlesAtTheWaterLine()
	{
		Engine.RunFor(0.5);
		Rigidbody body = boat.gameObject.GetComponent<Rigidbody>();
		Assert.InRange(boat.position.y, 2, 4);
		// The constructor's frame plus 30 frames reach time 0.5, and the fixed steps 0 to 25 have
		// run, which makes 26 steps. Free fall over those steps gives -9.81 × 0.02 × 26 ≈ -5.10.
		// It also drops y by 9.81 × 0.0004 × 351 ≈ 1.38, from 5 to about 3.62.
		Assert.Equal(-9.81f * 0.02f * 26, body.velocity.y, 3);
		Engine.RunFor(20);
		Assert.Equal(0, boat.position.y, 2);
		Assert.Equal(0, body.velocity.y, 2);
	}

	[Fact]
	public void TheCavernsMoveHalfAUnitAFrameAndOnePastMinus150StandsAt150()
	{
		// Counting the constructor's frame, 301 frames have run by the next assertion. By the
		// test's name, 300 half-unit moves bring cavern 1 to -150 and the next one puts it at 150.
		// Cavern 2, starting from 150, then stands at -0.5.
		Assert.Equal(-0.5f, Find("cavern 1").localPosition.x);
		Engine.RunFor(5);
		Assert.Equal(150, Find("cavern 1").localPosition.x);
		Assert.Equal(-0.5f, Find("cavern 2").localPosition.x);
	}

	[Fact]
	public void TheWaterUVsMoveByScrollSpeedTimesDeltaTimeAFrame()
	{
		Mesh mesh = Find("water").gameObject.GetComponent<MeshFilter>().mesh;
		// The water was built with uv[3] at (1, 1). One frame later its x has grown by 0.1 × 1/60.
		Assert.Equal(new Vector2(1 + 0.1f / 60, 1), mesh.uv[3]);
		Engine.Frame();
		Assert.Equal(2 * 0.1f / 60, mesh.uv[0].x, 6);
	}

	[Fact]
	public void TheCatRidesThePlatformAndOnlyAPlatformTakesIt()
	{
		// The parent was already set in the constructor's frame, because the overlap at the first
		// fixed step sent OnTriggerStay to both objects.
		Assert.Same(boat, cat.parent);
		Vector3 seat = cat.position - boat.position;
		Engine.RunFor(1);
		Assert.InRange(boat.position.y, 0, 3);
		Assert.Equal(0, (boat.position + seat - cat.position).magnitude, 4);
		cat.position = new Vector3(50, 50, 50);
		// 0.05 s is 3 frames and at least 2 fixed steps, enough for the parting to send
		// OnTriggerExit.
		Engine.RunFor(0.05);
		Assert.Null(cat.parent);
		Vector3 left = cat.position;
		Engine.RunFor(0.5);
		Assert.Equal(left, cat.position);
		// With another tag the boat still overlaps the cat, so the cat stays free only because it
		// takes a platform and nothing else.
		boat.gameObject.tag = "deck";
		cat.position = boat.position;
		Engine.RunFor(0.05);
		Assert.Null(cat.parent);
	}

	[Fact]
	public void TheCameraStandsBesideTheBoatAndTurnsTowardsItWithDamping()
	{
		Vector3 target = boat.position;
		Assert.Equal(new Vector3(target.y + 15, target.y + 5, target.z), camera.position);
		Vector3 forward = camera.rotation * new Vector3(0, 0, 1);
		Assert.InRange(forward.x, -0.5f, -0.01f);
		Engine.RunFor(2);
		// The boat is at x 0 and the camera is on the +x side, so after 2 s the camera's forward
		// points almost exactly along -x.
		Assert.InRange((camera.rotation * new Vector3(0, 0, 1)).x, -1, -0.999f);
	}

	[Fact]
	public void UnsmoothedTheCameraLooksStraightAtTheBoatAndWithoutATargetItStays()
	{
		SmoothLookAt look = camera.gameObject.GetComponent<SmoothLookAt>();
		look.smooth = false;
		Engine.Frame();
		Vector3 towards = (boat.position - camera.position).normalized;
		Assert.Equal(0, ((camera.rotation * new Vector3(0, 0, 1)) - towards).magnitude, 4);
		look.target = null;
		Vector3 position = camera.position;
		Quaternion rotation = camera.rotation;
		Engine.RunFor(1);
		Assert.Equal(position, camera.position);
		Assert.Equal(rotation, camera.rotation);
	}

	[Fact]
	public void SmoothLookAtFreezesTheRotationOfARigidbodyOnTheCamera()
	{
		GameObject other = new GameObject("camera 2");
		Rigidbody body = other.AddComponent<Rigidbody>();
		other.AddComponent<SmoothLookAt>();
		// The new object has not started yet, so this frame sends it Start.
		Engine.Frame();
		Assert.True(body.freezeRotation);
	}

	[Fact]
	public void HeightLabelShowsTheBoatsHeight()
	{
		Engine.RunFor(1);
		// The label drawn at x 10 is the height. Its text must equal the float's default ToString.
		Assert.Equal(boat.position.y.ToString(), Engine.drawn.Find(d => d.position.x == 10).text);
	}
}
