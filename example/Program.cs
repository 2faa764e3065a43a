// The start: plays the part of Unity, loading the scene and running its frames with the devices' input
// typed as commands, one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		VirtualMonitorScene.Build();
		string line;
		// Each line of standard input is one command, and the loop ends at end of input. Input is
		// split on spaces, and runs of spaces count as one.
		while((line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				Run(word);
			}
			catch(Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				// A command with too few words, a number that doesn't parse, an unknown axis or a
				// missing object only prints this and reading continues. An empty line also lands
				// here, because its word[0] is out of range.
				Console.WriteLine("cannot read: " + line);
			}
		}
	}

	static void Run(string[] word)
	{
		switch(word[0])
		{
		case "gyro":
			Input.gyro.rotationRateUnbiased = new Vector3(Number(word[1]), Number(word[2]), Number(word[3]));
			break;
		case "axis":
			// An axis name may contain spaces. For "axis Axis 2 1", words 1 to Length-2 join to
			// "Axis 2", and the last word, 1, is the value.
			Input.SetAxis(string.Join(" ", word, 1, word.Length - 2), Number(word[word.Length - 1]));
			break;
		case "touch":
			// The player loop sets touchCount back to 0 after each frame, so a touch acts on the
			// next frame only.
			Input.touchCount = 1;
			break;
		case "wait":
			Wait(Number(word[1]));
			PrintScreen();
			break;
		case "send":
			GameObject target = GameObject.Find(word[1]);
			if(target == null)
				throw new ArgumentException("no object " + word[1]);
			target.SendMessage(word[2], word.Length > 3 ? Number(word[3]) : null);
			break;
		default:
			throw new FormatException();
		}
	}

	// Frames of 1/60 s for that long
	public static void Wait(float seconds)
	{
		// A half-second wait runs 30 frames. 1/120 s gives 0.5, which Math.Round takes to 0, so no
		// frame runs.
		for(int frame = (int)Math.Round(seconds * 60); frame > 0; frame--)
			PlayerLoop.RunFrame(1 / 60f);
	}

	static float Number(string word)
	{
		// Invariant culture makes "0.5" parse the same whatever the machine's locale is.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void PrintScreen()
	{
		foreach(Text text in GameObject.FindObjectsOfType<Text>())
			Console.WriteLine(text.name + ": " + text.text);
		Console.WriteLine("VirtualMonitor scale: " + GameObject.Find("VirtualMonitor").transform.localScale);
		Console.WriteLine("camera forward: " + Camera.main.transform.rotation * new Vector3(0, 0, 1));
		// Each button shows the name of its current texture, "off" or "on", as set up by the
		// scene.
		foreach(GameObject button in GameObject.Find("CameraStereo").GetComponent<VirtualRayButtonController>().button)
			Console.WriteLine(button.name + ": " + button.GetComponent<Renderer>().material.mainTexture.name);
		Console.WriteLine();
	}
}
