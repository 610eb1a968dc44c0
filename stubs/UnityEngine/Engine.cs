// Stand-in for the Unity engine: the player loop, scenes and messages. The host (example/) registers
// the scenes and runs it a frame at a time at a fixed step of game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The live objects, in the order they were made.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static int frame;
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static string pendingLevel;
		static readonly List<string> sceneNames = new List<string>();
		static readonly List<Action> sceneBuilders = new List<Action>();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>A coroutine waiting for game time, or an Invoke (body null).</summary>
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string invoke;
			public float at;
		}

		/// <summary>Adds a scene to the build; its index is the order of the calls.</summary>
		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			sceneBuilders.Add(build);
		}

		/// <summary>Starts the game anew: drops every object, routine and input, then loads the scene.</summary>
		public static void Begin(string scene)
		{
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			touching.Clear();
			Input.Clear();
			Load(scene);
		}

		public static void Frames(int count)
		{
			for(int i = 0; i < count; i++)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			Wake();
			List<MonoBehaviour> behaviours = Behaviours();
			foreach(MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			GameObject clicked = GameObject.Find(Input.clicked ?? string.Empty);
			if(clicked != null && clicked.GetComponent<Collider2D>() != null)
			{
				SendAll(clicked, "OnMouseDown");
			}
			foreach(MonoBehaviour behaviour in behaviours)
			{
				Send(behaviour, "Update");
			}
			Triggers();
			foreach(Routine routine in routines.Where(r => r.at <= Time.time).ToList())
			{
				routines.Remove(routine);
				if(routine.body == null)
				{
					Send(routine.owner, routine.invoke);
				}
				else
				{
					Resume(routine.owner, routine.body);
				}
			}
			GUI.drawn.Clear();
			foreach(MonoBehaviour behaviour in behaviours)
			{
				Send(behaviour, "OnGUI");
			}
			Input.Clear();
			if(pendingLevel != null)
			{
				Load(pendingLevel);
			}
			doomed.ForEach(Remove);
			doomed.Clear();
			frame++;
		}

		/// <summary>Removes every object not kept by DontDestroyOnLoad, builds the scene, wakes it and
		/// sends OnLevelWasLoaded(index) to every behaviour.</summary>
		static void Load(string name)
		{
			pendingLevel = null;
			objects.Where(o => !o.keep).ToList().ForEach(Remove);
			int index = sceneNames.IndexOf(name);
			Application.loadedLevelName = name;
			sceneBuilders[index]();
			Wake();
			foreach(MonoBehaviour behaviour in Behaviours())
			{
				Send(behaviour, "OnLevelWasLoaded", index);
			}
		}

		static void Remove(GameObject gameObject)
		{
			objects.Remove(gameObject);
			routines.RemoveAll(r => r.owner.gameObject == gameObject);
		}

		static void Wake()
		{
			foreach(MonoBehaviour behaviour in Behaviours().Where(b => !b.awoken))
			{
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>Sends OnTriggerEnter2D to both objects when a trigger and a collider that is not a
		/// trigger begin to overlap.</summary>
		static void Triggers()
		{
			List<Collider2D> colliders = objects.SelectMany(o => o.components).OfType<Collider2D>().ToList();
			foreach(Collider2D trigger in colliders.Where(c => c.isTrigger))
			{
				foreach(Collider2D other in colliders.Where(c => !c.isTrigger))
				{
					Vector2 between = trigger.transform.position - other.transform.position;
					if(between.magnitude > trigger.radius + other.radius)
					{
						touching.Remove((trigger, other));
					}
					else if(touching.Add((trigger, other)))
					{
						SendAll(trigger.gameObject, "OnTriggerEnter2D", other);
						SendAll(other.gameObject, "OnTriggerEnter2D", trigger);
					}
				}
			}
		}

		/// <summary>Runs a coroutine up to its next yield and schedules the rest.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			try
			{
				if(!body.MoveNext())
				{
					return;
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e);
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, body = body, at = Time.time + (wait == null ? 0 : wait.seconds) });
		}

		static void SendAll(GameObject target, string message, params object[] args)
		{
			foreach(MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
			{
				Send(behaviour, message, args);
			}
		}

		/// <summary>Calls the message by name, private ones too; an exception is printed and the frame
		/// goes on.</summary>
		internal static object Send(MonoBehaviour target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null || method.GetParameters().Length != args.Length)
			{
				return null;
			}
			try
			{
				return method.Invoke(target, args);
			}
			catch(TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
				return null;
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return Engine.frame * deltaTime; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
