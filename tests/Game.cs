// Drives the game as a player does through the host: its scenes and its typed commands.
using System;
using System.IO;
using System.Linq;
using Host;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class Game : IDisposable
	{
		private readonly StringWriter output = new StringWriter();
		private readonly Commands commands;
		public readonly string prefs = Path.Combine(Path.GetTempPath(), "am3d-" + Guid.NewGuid() + ".json");

		static Game() { MenuScenes.Register(); }

		public Game(string scene = "Intro")
		{
			Engine.Reset();
			Engine.log = TextWriter.Null;
			PlayerPrefs.path = prefs;
			commands = new Commands(output);
			commands.Start(scene);
		}

		// runs the commands and returns what they printed
		public string Run(params string[] lines)
		{
			output.GetStringBuilder().Clear();
			foreach (string line in lines)
				commands.Run(line);
			return output.ToString();
		}

		public string Show() { return Run("show"); }

		// from Intro through the menus into an airport
		public KingstonJamaica Airport(string airport, string runways, string mode)
		{
			Run("click Play", "click " + airport, "click " + runways, "click " + mode);
			Assert.Equal(airport, Engine.scene);
			return (KingstonJamaica)GameManager.activeAirport;
		}

		// the game's scripts threw nothing
		public void Dispose()
		{
			Exception[] errors = Engine.errors.ToArray();
			Engine.Reset();
			File.Delete(prefs);
			Assert.Empty(errors);
		}
	}
}
