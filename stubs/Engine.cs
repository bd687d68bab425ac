// The engine's part of the Unity stand-in: the frame loop that runs the scripts' messages in game time,
// coroutines, level loading from the build settings that the host hands in, mouse input and what the
// GUI drew. The host (the player, or a test) drives it; it is no part of Unity's scripting surface.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const double frameTime = 1.0 / 60, fixedTime = 0.02;

		public struct Drawing
		{
			public readonly bool isButton;
			public readonly Rect position;
			public readonly string text;

			public Drawing(bool isButton, Rect position, string text)
			{
				this.isButton = isButton;
				this.position = position;
				this.text = text;
			}
		}

		private class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double wakeTime;
			public int yieldFrame;
		}

		// The levels of the build, in order: a name and what builds the level's objects.
		public static List<KeyValuePair<string, Action>> buildSettings = new List<KeyValuePair<string, Action>>();
		public static string level;
		public static bool quit;
		public static TextWriter output = Console.Out;
		public static readonly List<string> reports = new List<string>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		// What OnGUI drew in the last frame.
		public static List<Drawing> drawn = new List<Drawing>();
		public static event Action<string> levelLoaded;

		internal static double deltaTime = frameTime;
		internal static bool mouseHeld, mouseDown;
		internal static Vector2 mousePosition;
		private static int clickFrames;
		private static Vector2 clickPosition;
		private static int frame, fixedSteps;
		private static KeyValuePair<string, Action>? pendingLevel;
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		public static double time { get { return frame * frameTime; } }

		// Back to an empty engine at time 0; the build settings and the output stay.
		public static void Reset()
		{
			Clear();
			level = null;
			quit = false;
			reports.Clear();
			drawn = new List<Drawing>();
			frame = fixedSteps = 0;
			pendingLevel = null;
			clickFrames = 0;
			mouseHeld = mouseDown = false;
		}

		public static void Report(string message)
		{
			reports.Add(message);
			output.WriteLine(message);
		}

		// The left mouse button is down, at that point of the screen, for the next frames.
		public static void Click(Vector2 position, int frames = 1)
		{
			clickFrames = frames;
			clickPosition = position;
		}

		internal static void RequestLevel(string name)
		{
			int index = buildSettings.FindIndex(l => l.Key == name);
			if (index < 0)
				Report("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				pendingLevel = buildSettings[index];
		}

		public static void RunFor(double seconds)
		{
			for (int frames = (int)Math.Round(seconds / frameTime); frames > 0 && !quit; frames--)
				Frame();
		}

		public static void Frame()
		{
			if (pendingLevel.HasValue)
			{
				KeyValuePair<string, Action> next = pendingLevel.Value;
				pendingLevel = null;
				Clear();
				level = next.Key;
				next.Value();
				if (levelLoaded != null)
					levelLoaded(level);
			}
			mouseDown = clickFrames > 0 && !mouseHeld;
			mouseHeld = clickFrames > 0;
			mousePosition = clickPosition;
			if (clickFrames > 0)
				clickFrames--;
			List<MonoBehaviour> scripts = Components<MonoBehaviour>();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			deltaTime = fixedTime;
			for (; fixedSteps * fixedTime <= time + 1e-9; fixedSteps++)
			{
				Send(scripts, "FixedUpdate");
				PhysicsStep();
			}
			deltaTime = frameTime;
			Send(scripts, "Update");
			foreach (Coroutine c in coroutines.ToList())
				if (c.yieldFrame < frame && c.wakeTime <= time)
					Resume(c);
			Send(scripts, "LateUpdate");
			drawn = new List<Drawing>();
			Send(scripts, "OnGUI");
			frame++;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Resume(c);
		}

		private static void Resume(Coroutine c)
		{
			bool running = false;
			if (c.owner)
			{
				try
				{
					running = c.routine.MoveNext();
				}
				catch (Exception e)
				{
					ReportException(e);
				}
			}
			if (!running)
			{
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.yieldFrame = frame;
			c.wakeTime = time + (wait != null ? wait.seconds - 1e-6 : 0);
		}

		private static void Send(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour script in scripts)
				if (script)
					Send(script, message);
		}

		// Unity messages are found by name, public or not; an exception is reported and the frame goes on.
		internal static void Send(Component target, string message, params object[] args)
		{
			Type type = target.GetType();
			MethodInfo method;
			if (!messages.TryGetValue((type, message), out method))
				messages[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ReportException(e.InnerException);
			}
		}

		private static void ReportException(Exception e)
		{
			Report(e.GetType().Name + ": " + e.Message);
		}

		private static void Clear()
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			coroutines.Clear();
			touching.Clear();
		}

		private static List<T> Components<T>()
		{
			return objects.SelectMany(o => o.components).OfType<T>().ToList();
		}

		// Plain physics, not Unity's: unit mass under gravity and the forces added since the last step, and
		// box triggers (axis-aligned, unrotated) that tell both objects' scripts of each overlap and parting.
		private static void PhysicsStep()
		{
			foreach (Rigidbody body in Components<Rigidbody>())
			{
				body.velocity += (Physics.gravity + body.force) * (float)fixedTime;
				body.force = new Vector3();
				body.transform.position += body.velocity * (float)fixedTime;
			}
			List<Collider> colliders = Components<Collider>();
			HashSet<KeyValuePair<Collider, Collider>> overlapping = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && Overlap(colliders[i], colliders[j]))
						overlapping.Add(new KeyValuePair<Collider, Collider>(colliders[i], colliders[j]));
			foreach (KeyValuePair<Collider, Collider> pair in overlapping)
				SendPair(pair, "OnTriggerStay");
			foreach (KeyValuePair<Collider, Collider> pair in touching.Where(p => !overlapping.Contains(p)))
				SendPair(pair, "OnTriggerExit");
			touching = overlapping;
		}

		private static bool Overlap(Collider a, Collider b)
		{
			Vector3 distance = a.transform.position - b.transform.position;
			Vector3 reach = (a.size + b.size) / 2;
			return Math.Abs(distance.x) < reach.x && Math.Abs(distance.y) < reach.y && Math.Abs(distance.z) < reach.z;
		}

		private static void SendPair(KeyValuePair<Collider, Collider> pair, string message)
		{
			foreach (MonoBehaviour script in pair.Key.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(script, message, pair.Value);
			foreach (MonoBehaviour script in pair.Value.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(script, message, pair.Key);
		}
	}
}
