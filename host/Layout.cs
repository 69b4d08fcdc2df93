// An airport's ground plan: the waypoint objects its path classes look up, laid out around the gate positions
// that KingstonJamaica.createGatedPlanes fixes. Taxi points are given in the airport's own frame (a along its
// axis heading, b to the left of it); the circuit, final approach, runway and climb-out points are made from
// each runway end by their role, and gate points from the gate table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using static Host.Build;

namespace Host
{
	public class Layout
	{
		public float ox, oz, axis, circuit = 800f;
		public Vector3 tower, thresholdCam;
		public int windsocks = 2, buttons = 1;
		// per gate 1 to 9: door x, z (where the code parks a plane), heading, and how far in front its taxi lane is
		public float[][] gates;
		// per runway end: name, threshold a, b, landing heading, length
		public string[] runways;
		// per waypoint group: "Root: item; item; ..." where an item is "name a b" (on the ground),
		// "arrive RWY", "depart RWY L|R OFFSET", "push HEADING" or "unused name ..." (at the frame's point `spare`)
		public string[] groups;
		public float[] spare;

		public static Layout Of(Airport airport)
		{
			switch (airport)
			{
			case Airport.TorontoIsland: return Layouts.TorontoIsland;
			case Airport.RockyMountain: return Layouts.RockyMountain;
			case Airport.LaGuardia: return Layouts.LaGuardia;
			case Airport.Vancouver: return Layouts.Vancouver;
			default: return Layouts.KingstonJamaica;
			}
		}

		static Vector3 Dir(float heading) { return new Vector3(Mathf.Sin(heading * Mathf.Deg2Rad), 0f, Mathf.Cos(heading * Mathf.Deg2Rad)); }

		public Vector3 At(float a, float b, float y = 0f)
		{
			return new Vector3(ox, y, oz) + Dir(axis) * a + Dir(axis - 90f) * b;
		}

		public Vector3 Gate(int n) { return new Vector3(gates[n - 1][0], 0f, gates[n - 1][1]); }

		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		public void Place(GameObject parent)
		{
			foreach (string group in groups)
			{
				string[] halves = group.Split(':');
				Dictionary<string, Vector3> points = new Dictionary<string, Vector3>();
				float push = 0f;
				string[] threshold = null;
				foreach (string[] item in halves[1].Split(';').Select(i => i.Trim().Split(' ')).Where(i => i[0].Length > 0))
				{
					switch (item[0])
					{
					case "arrive":
						threshold = runways.Select(r => r.Split(' ')).First(r => r[0] == item[1]);
						Arrival(points, threshold);
						break;
					case "depart":
						Departure(points, runways.Select(r => r.Split(' ')).First(r => r[0] == item[1]), item[2] == "L" ? -90f : 90f, F(item[3]));
						break;
					case "push":
						push = F(item[1]);
						break;
					case "unused":
						foreach (string name in item.Skip(1))
							points[name] = At(spare[0], spare[1]);
						break;
					default:
						points[item[0]] = At(F(item[1]), F(item[2]), item.Length > 3 ? F(item[3]) : 0f);
						break;
					}
				}
				for (int n = 1; n <= 9; n++)
				{
					Vector3 lane = Gate(n) - Dir(gates[n - 1][2]) * gates[n - 1][3];
					Add(points, "gateStop" + n, Gate(n));
					Add(points, "gateAlign" + n, lane);
					Add(points, "pushbackStop" + n, lane + Dir(push) * 80f);
				}
				if (threshold != null && points.ContainsKey("exit"))
				{
					Vector3 t = At(F(threshold[1]), F(threshold[2])), exit = points["exit"];
					Add(points, "delayDeceleration", t + (exit - t) * 0.4f);
					Add(points, "decelerateForExit", t + (exit - t) * 0.8f);
				}
				GameObject root = Obj(halves[0].Trim(), parent);
				foreach (KeyValuePair<string, Vector3> p in points)
					Build.At(p.Key, root, p.Value.x, p.Value.y, p.Value.z);
			}
		}

		static void Add(Dictionary<string, Vector3> points, string name, Vector3 p)
		{
			if (!points.ContainsKey(name))
				points[name] = p;
		}

		// the circuits on both sides, the final approach, the threshold and the go-around climb of a runway end
		void Arrival(Dictionary<string, Vector3> points, string[] runway)
		{
			Vector3 t = At(F(runway[1]), F(runway[2])), d = Dir(F(runway[3])), left = Dir(F(runway[3]) - 90f), up = new Vector3(0f, circuit, 0f);
			foreach (int side in new[] { 1, -1 })
			{
				string s = side == 1 ? "l" : "r";
				Vector3 abeam = t + left * (1500f * side);
				Add(points, "spawn_" + s + "d", abeam + d * 3000f + up);
				Add(points, s + "d", abeam + up);
				Add(points, s + "b", abeam - d * 5500f + up);
				Add(points, "spawn_" + s + "b", abeam - d * 5500f + left * (3000f * side) + up);
				Add(points, "final" + s.ToUpper() + "b", t - d * 5500f + up);
			}
			Add(points, "final", t - d * 3500f);
			Add(points, "final2", t - d * 2500f);
			Add(points, "final3", t - d * 1500f);
			Add(points, "threshold", t);
			Add(points, "goAroundEndOfPath", t + d * (F(runway[4]) + 4000f) + up);
		}

		// the hold line on one side of a runway end, the line-up, the takeoff roll and the climb-out
		void Departure(Dictionary<string, Vector3> points, string[] runway, float side, float offset)
		{
			Vector3 t = At(F(runway[1]), F(runway[2])), d = Dir(F(runway[3])), s = Dir(F(runway[3]) + side), up = new Vector3(0f, circuit, 0f);
			float length = F(runway[4]);
			Add(points, "holdShortLine", t + d * 50f + s * offset);
			Add(points, "pastHoldShortLine", t - d * 50f + s * (offset * 0.6f));
			Add(points, "turnToLineUp", t - d * 150f);
			Add(points, "lineUp", t);
			Add(points, "accelerate", t + d * 100f);
			Add(points, "rotate_s", t + d * (length * 0.3f));
			Add(points, "rotate_m", t + d * (length * 0.5f));
			Add(points, "rotate_l", t + d * (length * 0.7f));
			Add(points, "departureTurn", t + d * (length + 1500f) + s * 300f + up);
			Add(points, "endOfPath1", t + d * (length + 4500f) + s * 1500f + up);
			Add(points, "endOfPath2", t + d * (length + 4500f) - s * 1500f + up);
		}
	}
}
