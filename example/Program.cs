// The start: does the host's part. It loads a scene built by Scenes, turns typed commands into
// input frames and prints what each command's last frame drew.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		start(args.Length > 0 ? int.Parse(args[0]) : 0);
		print();
		string line;
		while(!Application.quitting && (line = Console.ReadLine()) != null)
		{
			run(line);
			print();
		}
	}

	public static void start(int scene)
	{
		Engine.scenes = Scenes.all();
		Engine.load(scene);
		idle();
	}

	/// <summary>
	/// Runs the frames that one typed command stands for, then a frame that shows what it did.
	/// </summary>
	public static void run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			float[] n = words.Skip(1).Select(w => w == "escape" ? 0 : float.Parse(w)).ToArray();
			switch(words[0])
			{
			case "click":
				press(n[0], n[1]);
				release();
				break;
			case "drag":
				press(n[0], n[1]);
				point(n[2], n[3]);
				Engine.frame();
				release();
				break;
			case "key" when words[1] == "escape":
				Input.key = KeyCode.Escape;
				Engine.frame();
				break;
			case "wait":
				for(int i = 0; i < Math.Round(n[0] / Engine.step); i++) Engine.frame();
				break;
			case "move":
				// Stands in for the touch-pad player controller that the scenes lack.
				Vector3 to = new Vector3(n[0], n[1], n[2]);
				GameObject.Find("Player").transform.position = to;
				GameObject.Find("Player Camera").transform.position = to;
				break;
			default:
				throw new FormatException();
			}
		}
		catch(Exception e) when(e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("commands: click X Y, drag X1 Y1 X2 Y2, key escape, wait SECONDS, move X Y Z");
			return;
		}
		idle();
	}

	/// <summary>
	/// One frame without input, and one more after each scene load, so a loader's scene shows its
	/// target.
	/// </summary>
	static void idle()
	{
		do
		{
			Engine.frame();
		}
		while(Engine.loaded);
	}

	static void point(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
	}

	static void press(float x, float y)
	{
		point(x, y);
		Input.mouse = true;
		Engine.frame();
	}

	static void release()
	{
		Input.mouse = false;
		Engine.frame();
	}

	static void print()
	{
		foreach(string line in GUI.drawn) Console.WriteLine("  " + line);
	}
}
