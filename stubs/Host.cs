// The host's side of the engine stand-in: what Unity's player does around the scripts. The host (example/)
// sets the scene hook, runs frames and passes clicks, keys and touches; the stand-ins say through it what they do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		// Places the objects of scene n; the host sets it.
		public static Action<int> placeScene = level => { };
		// Where the stand-ins say what they were asked (an ad, an address, a sound).
		public static Action<string> say = Console.WriteLine;
		public static bool quit;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		static readonly List<(GameObject target, string message)> mouse = new List<(GameObject, string)>();
		internal static double time;
		internal static int pendingLevel = -1;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double due;
		}

		internal class Invoke
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		public static IReadOnlyList<GameObject> objects
		{
			get { return scene; }
		}

		public static void Press(KeyCode key)
		{
			Input.keys.Add(key);
		}

		// A mouse message (OnMouseDown, OnMouseUp) for the object in the next frame, after Start as in Unity.
		public static void Mouse(GameObject target, string message)
		{
			mouse.Add((target, message));
		}

		public static void Touch(Vector2 position)
		{
			Input.touches.Add(new Touch { phase = TouchPhase.Began, position = position });
		}

		// One frame of the given real length, in Unity's order.
		public static void RunFrame(float seconds)
		{
			time += seconds * Time.timeScale;
			foreach (var behaviour in Behaviours().Where(behaviour => !behaviour.started))
			{
				behaviour.started = true;
				if (Alive(behaviour))
					behaviour.Call("Start");
			}
			foreach (var (target, message) in mouse.Where(sent => sent.target.inScene).ToList())
				target.SendMessage(message);
			mouse.Clear();
			foreach (var behaviour in Behaviours().Where(Alive))
				behaviour.Call("Update");
			foreach (var routine in routines.Where(routine => routine.due <= time).ToList())
			{
				routines.Remove(routine);
				if (Alive(routine.owner))
					Step(routine);
			}
			foreach (var invoke in invokes.ToList())
			{
				while (invokes.Contains(invoke) && invoke.due <= time && Alive(invoke.owner))
				{
					invoke.due += invoke.rate;
					invoke.owner.Call(invoke.method);
				}
			}
			Leave(scene.Where(gone => gone.destroyed).ToList());
			Input.keys.Clear();
			Input.touches.Clear();
			if (pendingLevel >= 0)
			{
				Leave(scene.Where(gone => !gone.kept).ToList());
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
				placeScene(Application.loadedLevel);
			}
		}

		// Back to a new run: no objects, no saved values, game time 0 and scene 0.
		public static void Reset()
		{
			Leave(scene.ToList());
			PlayerPrefs.values.Clear();
			Input.keys.Clear();
			Input.touches.Clear();
			mouse.Clear();
			time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			pendingLevel = -1;
			quit = false;
		}

		// Runs the coroutine to its next yield, and waits the seconds it asks for.
		internal static void Step(Routine routine)
		{
			if (!routine.steps.MoveNext())
				return;
			routine.due = time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(routine);
		}

		static void Leave(List<GameObject> leaving)
		{
			foreach (var gone in leaving)
			{
				gone.inScene = false;
				scene.Remove(gone);
			}
			routines.RemoveAll(routine => !Alive(routine.owner));
			invokes.RemoveAll(invoke => !Alive(invoke.owner));
		}

		static bool Alive(MonoBehaviour behaviour)
		{
			return behaviour.gameObject.inScene && !behaviour.gameObject.destroyed;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.SelectMany(found => found.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}
