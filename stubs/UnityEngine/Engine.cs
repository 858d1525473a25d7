// A stand-in for the Unity engine: the frame loop, scene loading, input, time and the other statics that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: the start registers the scene builders and runs the frames.</summary>
	public static class Engine
	{
		/// <summary>Seconds of a frame at timeScale 1.</summary>
		public const float step = 0.1f;
		/// <summary>Builds scene n into GameObject.all.</summary>
		public static List<System.Action> scenes = new List<System.Action>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static int next = -1;
		/// <summary>True when the last frame ended with a scene load.</summary>
		public static bool loaded;

		public static void load(int n)
		{
			foreach(GameObject g in GameObject.all) g.destroyed = true;
			GameObject.all.Clear();
			doomed.Clear();
			Console.WriteLine("scene: " + n);
			scenes[n]();
		}

		/// <summary>Start once before the first Update, then Update, trigger contacts and OnGUI, as Unity runs a frame.</summary>
		public static void frame()
		{
			Time.deltaTime = step * Time.timeScale;
			GUI.drawn.Clear();
			GUI.used = false;
			GameObject[] objects = GameObject.all.ToArray();
			foreach(GameObject g in objects)
			{
				foreach(Behaviour b in g.GetComponents<Behaviour>().Where(b => g.activeSelf && b.enabled && !b.started))
				{
					b.started = true;
					call(b, "Start");
				}
			}
			foreach(GameObject g in objects) send(g, "Update");
			Physics.triggers();
			foreach(GameObject g in objects) send(g, "OnGUI");
			foreach(GameObject g in doomed)
			{
				GameObject.all.Remove(g);
				g.destroyed = true;
			}
			doomed.Clear();
			Input.endFrame();
			loaded = next >= 0;
			if(loaded)
			{
				load(next);
				next = -1;
			}
		}

		/// <summary>Calls the method by name on each enabled behaviour of an active object.</summary>
		internal static void send(GameObject g, string method, params object[] args)
		{
			foreach(Behaviour b in g.GetComponents<Behaviour>())
			{
				if(g.activeSelf && b.enabled && b.started)
				{
					GUI.skin = GUI.standard;
					call(b, method, args);
				}
			}
		}

		static void call(Behaviour b, string method, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(b, args);
			}
			catch(TargetInvocationException e)
			{
				Console.WriteLine("exception: " + e.InnerException.GetType().Name + " in " + b.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}

	public static class Application
	{
		public static bool quitting;

		/// <summary>Replaces the scene at the end of the frame.</summary>
		public static void LoadLevel(int n) { Engine.next = n; }
		public static void Quit() { quitting = true; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public const int width = 1920;
		public const int height = 1080;
	}

	/// <summary>Set by the host for each frame; y of mousePosition grows upward.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouse;
		public static KeyCode? key;
		static bool last;

		public static bool GetMouseButton(int button) { return mouse; }
		public static bool GetMouseButtonDown(int button) { return mouse && !last; }
		public static bool GetMouseButtonUp(int button) { return !mouse && last; }
		public static bool GetKeyDown(KeyCode code) { return key == code; }

		internal static void endFrame()
		{
			last = mouse;
			key = null;
		}
	}

	/// <summary>Kept in memory; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}
}
