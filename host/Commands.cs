// The typed commands that stand for the player's clicks, keys, slider moves and text, and `show`, which
// prints what is on screen. Each command runs the frames it takes; `wait` runs more.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public class Commands
	{
		private readonly TextWriter output;

		public Commands(TextWriter output) { this.output = output; }

		public const string help = "commands: show | click PATH | slide PATH VALUE | type PATH TEXT | key K[+K2] | hold K[+K2] SECONDS | mouse X Y | drag X1 Y1 X2 Y2 | scroll D | wait SECONDS | quit";

		// the game boots at Intro, where its lasting objects (GameManager, Stats) are made, then goes to the scene asked for
		public void Start(string scene)
		{
			Engine.LoadScene("Intro");
			Engine.Step();
			if (scene != "Intro")
			{
				Engine.LoadScene(scene);
				Engine.Step();
			}
		}

		// a frame, and one more when it changed the scene, so that the new scene has started
		private static void Frame()
		{
			string scene = Engine.scene;
			Engine.Step();
			if (Engine.scene != scene)
				Engine.Step();
		}

		// runs one command line; false once the game has quit
		public bool Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return true;
			string rest = string.Join(" ", words.Skip(1));
			try
			{
				switch (words[0])
				{
				case "show": Show(); break;
				case "click": Click(rest); break;
				case "slide": Find<Slider>(string.Join(" ", words.Skip(1).Take(words.Length - 2))).value = Number(words.Last()); Frame(); break;
				case "type": Find<InputField>(words[1]).text = string.Join(" ", words.Skip(2)); Frame(); break;
				case "key": Press(rest, 0f); break;
				case "hold": Press(string.Join(" ", words.Skip(1).Take(words.Length - 2)), Number(words.Last())); break;
				case "mouse": Drag(Number(words[1]), Number(words[2]), Number(words[1]), Number(words[2])); break;
				case "drag": Drag(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4])); break;
				case "scroll": Engine.Scroll(Number(words[1])); Frame(); break;
				case "wait": Engine.Run(Number(words[1])); break;
				case "quit": Application.Quit(); break;
				default: output.WriteLine(help); break;
				}
			}
			catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
			{
				output.WriteLine(e.Message);
			}
			return !Engine.quitRequested;
		}

		private static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		// the active object at this path from the root, or ending with it
		public static T Find<T>(string path) where T : Component
		{
			T found = Engine.ActiveObjects().Where(o => Engine.PathOf(o) == path || Engine.PathOf(o).EndsWith("/" + path)).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
			if (found == null)
				throw new ArgumentException("no active " + typeof(T).Name + " at " + path);
			return found;
		}

		private void Click(string path)
		{
			Button button = Find<Button>(path);
			if (!button.interactable)
				throw new ArgumentException(path + " is not interactable");
			button.onClick.Invoke();
			Frame();
		}

		// keys joined with + are pressed together, e.g. "left shift+w"
		private static void Press(string keys, float seconds)
		{
			string[] each = keys.Split('+');
			Array.ForEach(each, Engine.PressKey);
			Frame();
			Engine.Run(seconds);
			Array.ForEach(each, Engine.ReleaseKey);
			Frame();
		}

		// the left button pressed at one point, moved over a few frames and let go at another
		private static void Drag(float x1, float y1, float x2, float y2)
		{
			Engine.MoveMouse(x1, y1);
			Engine.PressMouse(0);
			Frame();
			for (int i = 1; i <= 5 && (x1 != x2 || y1 != y2); i++)
			{
				Engine.MoveMouse(x1 + (x2 - x1) * i / 5f, y1 + (y2 - y1) * i / 5f);
				Frame();
			}
			Engine.ReleaseMouse(0);
			Frame();
		}

		private static string Quote(string s) { return "\"" + s.Replace("\n", "\\n") + "\""; }

		public void Show()
		{
			output.WriteLine("scene " + Engine.scene);
			foreach (GameObject go in Engine.ActiveObjects())
			{
				string path = Engine.PathOf(go);
				Text text = go.GetComponent<Text>();
				Button button = go.GetComponent<Button>();
				Slider slider = go.GetComponent<Slider>();
				InputField field = go.GetComponent<InputField>();
				Aircraft plane = go.GetComponent<Aircraft>();
				Transform parent = go.transform.parent;
				if (text != null && !path.StartsWith("aircraftParent/") && (parent == null || parent.GetComponent<Button>() == null))
					output.WriteLine("text " + path + " " + Quote(text.text));
				if (button != null)
				{
					Transform caption = go.transform.Find("Text");
					output.WriteLine("button " + path + (caption == null ? "" : " " + Quote(caption.GetComponent<Text>().text)) + (button.interactable ? "" : " (disabled)"));
				}
				if (slider != null)
					output.WriteLine("slider " + path + " " + slider.value.ToString(CultureInfo.InvariantCulture));
				if (field != null)
					output.WriteLine("input " + path + " " + Quote(field.text));
				if (plane != null && Camera.main != null)
				{
					Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
					output.WriteLine("aircraft " + plane.callsign + " " + Quote(plane.aircraftLabelText == null ? "" : plane.aircraftLabelText.text) +
						(p.z > 0f ? " at " + Math.Round(p.x) + " " + Math.Round(p.y) : " behind the camera"));
				}
			}
		}
	}
}
