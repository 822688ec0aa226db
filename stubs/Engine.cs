// Stand-in for the Unity player's loop, which can't be had here: frames at a fixed 60 a second of
// simulated time (no real waiting), each running Start, the input the player hands in, Update,
// due coroutines and Invokes, physics, then the end of frame: printed sound and particle changes,
// deferred Destroys and a pending scene load. The player (player/) drives it and builds the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float deltaTime = 1f / 60;
		const float gravity = 9.81f;

		class Routine
		{
			public MonoBehaviour owner;
			public string name;
			/// <summary>A coroutine's body; null for an Invoke.</summary>
			public IEnumerator body;
			public double due;
			public bool stopped;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static Routine running;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int? pendingScene;

		internal static int frame { get; private set; }
		internal static double time => frame / 60.0;

		/// <summary>The build settings' scene list: builds scene N once the old one has gone.</summary>
		public static Action<int> sceneList;

		/// <summary>Clears everything, kept objects too, and loads the scene, as pressing Play does.</summary>
		public static void Play(int scene)
		{
			foreach (var o in GameObject.all.ToList()) o.kept = false;
			pendingScene = null;
			doomed.Clear();
			Load(scene);
		}

		/// <summary>Runs one frame; input is what the player does in it (mouse, clicks).</summary>
		public static void Step(Action input = null)
		{
			frame++;
			for (List<MonoBehaviour> fresh; (fresh = Live<MonoBehaviour>().Where(b => !b.started && b.enabled).ToList()).Count > 0;)
				foreach (var behaviour in fresh)
				{
					behaviour.started = true;
					behaviour.Message("Start");
				}
			input?.Invoke();
			foreach (var behaviour in Live<MonoBehaviour>().ToList())
				if (behaviour.started && behaviour.enabled && !behaviour.doomed && behaviour.gameObject.activeInHierarchy) behaviour.Message("Update");
			foreach (var routine in routines.Where(r => r.due <= time + 1e-6).ToList()) Resume(routine);
			Physics();
			foreach (var playback in GameObject.all.SelectMany(o => o.components.OfType<Playback>()).ToList()) playback.Report();
			foreach (var o in doomed.ToList()) Remove(o);
			doomed.Clear();
			if (pendingScene is int scene)
			{
				pendingScene = null;
				Load(scene);
			}
		}

		/// <summary>Components of that type on active objects, not destroyed.</summary>
		internal static IEnumerable<T> Live<T>() where T : Component =>
			GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).Where(c => !c.doomed);

		static void Load(int scene)
		{
			foreach (var o in GameObject.all.ToList())
				if (!GameObject.all.Any(k => k.kept && o.transform.IsChildOf(k.transform))) Remove(o);
			Console.WriteLine("scene " + scene);
			sceneList(scene);
		}

		static void Remove(Object o)
		{
			if (o is Component component)
			{
				component.gone = true;
				component.gameObject.components.Remove(component);
				return;
			}
			var target = (GameObject)o;
			foreach (var child in GameObject.all.Where(c => c.transform.IsChildOf(target.transform)).ToList())
			{
				child.gone = true;
				GameObject.all.Remove(child);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, string name, IEnumerator body) =>
			Advance(new Routine { owner = owner, name = name, body = body });

		internal static void StopCoroutine(MonoBehaviour owner, string name)
		{
			foreach (var routine in routines.Append(running))
				if (routine != null && routine.owner == owner && routine.name == name) routine.stopped = true;
		}

		internal static void Invoke(MonoBehaviour owner, string name, float time) =>
			routines.Add(new Routine { owner = owner, name = name, due = Engine.time + time });

		static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (routine.stopped || routine.owner.Gone) return;
			if (routine.body == null) routine.owner.Message(routine.name);
			else Advance(routine);
		}

		/// <summary>Runs a coroutine to its next yield and sets when it goes on.</summary>
		static void Advance(Routine routine)
		{
			var outer = running;
			running = routine;
			bool more = routine.body.MoveNext();
			running = outer;
			if (!more || routine.stopped) return;
			routine.due = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : deltaTime);
			routines.Add(routine);
		}

		static void Physics()
		{
			foreach (var body in Live<Rigidbody2D>())
			{
				body.velocity.y -= gravity * deltaTime;
				body.transform.position += (Vector3)body.velocity * deltaTime;
			}
			var boxes = Live<BoxCollider2D>().Where(b => b.enabled).ToList();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.gameObject.SendMessage("OnTriggerEnter2D", b);
					b.gameObject.SendMessage("OnTriggerEnter2D", a);
				}
			touching = now;
		}
	}
}
