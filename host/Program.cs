// Airport Madness 3D on the engine stand-in: starts at Intro (or --scene NAME), then reads one command a
// line from standard input until `quit` or the end of the input.
using System;
using System.IO;
using StandIn;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int at = Array.IndexOf(args, "--scene");
			string scene = at >= 0 && at + 1 < args.Length ? args[at + 1] : "Intro";
			PlayerPrefs.path = Environment.GetEnvironmentVariable("PLAYERPREFS") ??
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AirportMadness3D", "playerprefs.json");
			MenuScenes.Register();
			Commands game = new Commands(Console.Out);
			Console.WriteLine(Commands.help);
			game.Start(scene);
			string line;
			while ((line = Console.ReadLine()) != null && game.Run(line))
			{
			}
			if (!Engine.quitRequested)
				Application.Quit();
			return 0;
		}
	}
}
