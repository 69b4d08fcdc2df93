// The airport scene that all five airports share (KingstonJamaica drives each of them): the tower camera with
// the controller scripts, the HUD, panels and popups, the ground vehicles and gates, the prefabs, and the
// airport's own waypoint objects from its Layout.
using System;
using System.Linq;
using DigitalRuby.RainMaker;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
	/// <summary>
	/// Builds the one scene that every Airport value maps to. Only the ground plan differs between
	/// airports, and it comes from Layout.Of(GameManager.airport); the rest of the object tree is
	/// the same each time.
	/// </summary>
	public static class AirportScene
	{
		/// <summary>
		/// The tower rig comes first because Hud, Ground and Prefabs all fill fields of the
		/// KingstonJamaica component on its camera. Those three run only after the cameras and
		/// shared objects exist. layout.Place runs last so the waypoint groups hang under the
		/// Airport object made here.
		/// </summary>
		public static void Build()
		{
			// GameManager.airport is read from the GameManager made in the Intro scene. Any value
			// that Layout.Of does not list falls back to the Kingston layout.
			Layout layout = Layout.Of(GameManager.airport);
			Obj("main").AddComponent<Main>();

			GameObject towerRig = At("TowerRig", null, layout.tower.x, layout.tower.y, layout.tower.z);
			GameObject tower = Obj("TowerCam", towerRig);
			// The camera sits at the rig's origin, because Obj zeroes the local position, so only
			// its local rotation is set: 5 degrees down, at a yaw of 90.
			tower.transform.localRotation = Quaternion.Euler(5f, 90f, 0f);
			// Every camera built in this file carries the MainCamera tag, so which one Camera.main
			// returns depends on which are enabled, and Commands.Show projects aircraft through
			// that camera.
			tower.tag = "MainCamera";
			Camera cam1 = tower.AddComponent<Camera>();
			for (int i = 0; i < 4; i++)
				tower.AddComponent<AudioSource>();
			KingstonJamaica airport = tower.AddComponent<KingstonJamaica>();
			tower.AddComponent<clickScript>();
			AircraftPanel aircraftPanel = tower.AddComponent<AircraftPanel>();
			Sounds sounds = tower.AddComponent<Sounds>();
			sounds.explosion = new AudioClip { name = "explosion" };
			sounds.touchdown = new AudioClip { name = "touchdown" };
			tower.AddComponent<Voice1>();
			tower.AddComponent<Voice2>();
			tower.AddComponent<Voice3>();
			Settings settings = tower.AddComponent<Settings>();
			// Settings gets the tower's CameraScript. The threshold camera's own CameraScript is
			// not linked to Settings.
			settings.cameraScript = tower.AddComponent<CameraScript>();
			tower.AddComponent<PinchZoom>();

			GameObject thresholdCam = Obj("ThresholdCam", At("ThresholdRig", null, layout.thresholdCam.x, layout.thresholdCam.y, layout.thresholdCam.z));
			thresholdCam.transform.localRotation = Quaternion.Euler(0f, 325f, 0f);
			thresholdCam.tag = "MainCamera";
			Camera cam2 = thresholdCam.AddComponent<Camera>();
			thresholdCam.AddComponent<CameraScript>();
			// The overhead camera shares the tower's x and z but sits at height 1500, pitched 21
			// degrees down.
			GameObject godCam = Obj("GodCam", At("GodRig", null, layout.tower.x, 1500f, layout.tower.z));
			godCam.transform.localRotation = Quaternion.Euler(21f, 90f, 0f);
			godCam.tag = "MainCamera";
			Camera cam3 = godCam.AddComponent<Camera>();
			godCam.AddComponent<CameraScriptSky>();
			// These six fields hand KingstonJamaica the three cameras and their objects. The HUD's
			// Camera1 to Camera3 buttons pass 1, 2 or 3 to toggleCameras.
			airport.cam1 = cam1;
			airport.cam2 = cam2;
			airport.cam3 = cam3;
			airport.towerCam = tower;
			airport.thresholdCam = thresholdCam;
			airport.skyCam = godCam;

			Obj("Sun").AddComponent<Light>();
			Obj("RainPrefab").AddComponent<RainScript>();
			Obj("aircraftParent");
			GameObject radarCams = Obj("radarCams");
			Obj("radarCam", radarCams);
			Obj("ASDECam", radarCams);
			GameObject ground = Obj("Airport");
			Obj("radar", At("Tower", ground, layout.tower.x, 0f, layout.tower.z));
			// TowerCab hangs under the tower rig, so it moves with the rig, and the same object is
			// given to both KingstonJamaica and Settings.
			airport.towerCab = Obj("TowerCab", towerRig);
			settings.towerCab = airport.towerCab;
			Obj("MiniMap").AddComponent<MiniMap>();
			Obj("MiniMapASDE").AddComponent<MiniMapASDE>();
			airport.tireSmoke = Obj("TireSmoke").AddComponent<ParticleSystem>();

			Hud(airport, settings, aircraftPanel);
			Ground(airport, layout);
			Prefabs(airport);
			layout.Place(ground);
		}

		static void Hud(KingstonJamaica airport, Settings settings, AircraftPanel panel)
		{
			GameObject canvas = Obj("Canvas");
			// The zoom slider runs from 15 to 65 with fractions allowed and starts at 60. Its
			// listener drops the value it receives and only calls cameraZoom.
			Slider zoom = Slider(canvas, "cameraSlider", 15f, 65f, false, 60f);
			zoom.onValueChanged.AddListener(v => airport.cameraZoom());
			// The stress slider is for display only: it is not interactable, runs from 0 to 1
			// starting at 0, and its Fill image goes to sanityImage.
			Slider sanity = Slider(canvas, "sanitySlider", 0f, 1f, false, 0f);
			sanity.interactable = false;
			airport.sanityImage = Picture(sanity.gameObject, "Fill");
			// These five counters start empty and are not stored in any field here.
			foreach (string counter in new[] { "ScoreText", "LandingsText", "TakeoffsText", "MishapsText", "TimeElapsedText" })
				Label(canvas, counter, "");
			airport.counterCanvas = Obj("Counter", canvas);
			airport.counterLabelText = Label(airport.counterCanvas, "Label", "");
			airport.counterValueText = Label(airport.counterCanvas, "Value", "15:00");
			airport.pauseButton = Button(canvas, "Pause", airport.pauseFunction).gameObject;
			airport.playButton = Button(canvas, "Play", airport.playFunction).gameObject;
			Button(canvas, "Menu", airport.openPausePopup);
			Button(canvas, "Settings", airport.openSettings);
			Button(canvas, "Quit", airport.openQuitPopup);
			for (int i = 1; i <= 3; i++)
			{
				// The loop variable is copied because all the lambdas of a for loop share one i.
				// Without the copy, every Camera button would call toggleCameras(4), the value i
				// holds when the loop ends.
				int choice = i;
				Button(canvas, "Camera" + i, () => airport.toggleCameras(choice));
			}
			airport.radarOverlayDisplays = Obj("RadarOverlayDisplays", canvas);
			// KingstonJamaica and AircraftPanel both hold the same RadarOverlayDisplays object.
			panel.radarOverlayDisplays = airport.radarOverlayDisplays;

			// each panel: its text, then its buttons and the AircraftPanel handlers they call
			Panels(canvas, panel, Layout.Of(GameManager.airport).buttons,
				"Inbound: Faster assignFaster, Slower assignSlower, Change Runway changeRunway, Extend extendApproach",
				"FinalApproach: Faster assignFaster, Slower assignSlower, GoAround assignGoAround",
				"GoAround: Faster assignFaster, Slower assignSlower, Change Runway changeRunway",
				"RunwayChange: runway assignRunway_",
				"LandingRoll: Expedite expediteOff",
				"TaxiIn:", "Loading:",
				"RequestingTaxi: runway assignTaxi_",
				"TaxiOut: HoldShort holdShortRunway, LineUp lineUp, TakeOff takeoff, iTakeOff immediateTakeoff",
				"TaxiShort: HoldShort holdForOtherRunway, Cross crossRunway",
				"PastHoldLine: LineUp lineUp, TakeOff takeoff",
				"Takeoff:",
				"Climbout: Faster assignFaster, Slower assignSlower");

			airport.popupPause = Obj("PopupPause", canvas);
			Label(airport.popupPause, "Text", "PAUSED");
			Button(airport.popupPause, "Resume", airport.closePausePopup);
			airport.popupQuit = Obj("PopupQuit", canvas);
			Label(airport.popupQuit, "Text", "QUIT THIS SHIFT?");
			Button(airport.popupQuit, "Cancel", airport.closeQuitPopup);
			Button(airport.popupQuit, "QuitToMenu", airport.quitSceneFunction);
			Button(airport.popupQuit, "QuitAndSubmit", airport.quitSceneAndSubmit);
			Button(airport.popupQuit, "QuitGame", airport.quitGame);
			airport.popupGameOver = Obj("PopupGameOver", canvas);
			// The popup and its inner Window each get their own CanvasGroup, kept as
			// gameOverCanvas and gameOverInternalCanvas.
			airport.gameOverCanvas = airport.popupGameOver.AddComponent<CanvasGroup>();
			GameObject window = Obj("Window", airport.popupGameOver);
			airport.gameOverInternalCanvas = window.AddComponent<CanvasGroup>();
			airport.gameOverTitleText = Label(window, "Title", "");
			airport.gameOverFeedbackText = Label(window, "Feedback", "");
			Button(window, "QuitToMenu", airport.quitSceneFunction);
			Button(window, "QuitAndSubmit", airport.quitSceneAndSubmit);

			airport.settings = Obj("SettingsWindow", canvas);
			// live is true here, so each of the ten sliders calls its handler on the in-game
			// Settings as it moves.
			MenuScenes.SettingsSliders(airport.settings, settings, true);
			Button(airport.settings, "Close", () => { settings.close(); airport.closeSettings(); });

			GameObject notice = Obj("AchievementNotification", canvas);
			airport.achievementNotification = notice.AddComponent<AchievementNotification>();
			airport.achievementNotification.comment = Label(notice, "Comment", "");
			airport.achievementNotification.image = Picture(notice, "Award");

			GameObject tweet = Obj("MadTweet", canvas);
			MadTweet madTweet = tweet.AddComponent<MadTweet>();
			Picture(tweet, "face");
			madTweet.tweetName = Label(tweet, "Name", "");
			madTweet.handle = Label(tweet, "Handle", "");
			madTweet.time = Label(tweet, "Time", "");
			madTweet.comment = Label(tweet, "Comment", "");
			// At places the ToolBar at world height 700. The canvas sits at the origin, so that is
			// also its offset from the canvas.
			madTweet.toolBar = At("ToolBar", canvas, 0f, 700f, 0f);
			// Every public Sprite field of MadTweet gets a new Sprite named after the field, so
			// none is left null. The face Image above is not tied to any of them.
			foreach (System.Reflection.FieldInfo face in typeof(MadTweet).GetFields().Where(f => f.FieldType == typeof(Sprite)))
				face.SetValue(madTweet, new Sprite { name = face.Name });
		}

		/// <summary>
		/// Each spec reads "Name: Label handler, Label handler". It yields Panel_Name holding an
		/// inner Panel with an Image and an empty Text, the listed buttons, then PilotCam and
		/// Close. For example, "LandingRoll: Expedite expediteOff" gives Panel_LandingRoll/Panel
		/// with an Expedite button calling panel.expediteOff. "TaxiIn:" leaves an empty entry that
		/// the Length filter drops, so that panel has only PilotCam and Close. A spec without a
		/// colon makes parts[1] throw.
		/// </summary>
		static void Panels(GameObject canvas, AircraftPanel panel, int runways, params string[] panels)
		{
			foreach (string spec in panels)
			{
				string[] parts = spec.Split(':');
				GameObject inner = Obj("Panel", Obj("Panel_" + parts[0], canvas));
				Label(Picture(inner, "Image").gameObject, "Text", "");
				foreach (string button in parts[1].Split(',').Select(b => b.Trim()).Where(b => b.Length > 0))
				{
					// The handler is the word after the last space, so labels may contain spaces:
					// "Change Runway changeRunway" gives a Change Runway button calling
					// changeRunway. Handler throws if AircraftPanel has no method by that name.
					string name = button.Substring(0, button.LastIndexOf(' ')), handler = button.Substring(button.LastIndexOf(' ') + 1);
					if (name != "runway")
						Button(inner, name, Handler(panel, handler));
					// A runway entry becomes one button per runway, each with an empty caption and
					// with the runway number appended to the handler. With runways at 2, "runway
					// assignRunway_" gives runwayA calling assignRunway_1 and runwayB calling
					// assignRunway_2. The letters come from "ABC", so runways can be at most 3.
					for (int i = 1; name == "runway" && i <= runways; i++)
						Button(inner, "runway" + "ABC"[i - 1], Handler(panel, handler + i), "");
				}
				Button(inner, "PilotCam", panel.pilotCam);
				Button(inner, "Close", panel.closePanel);
			}
		}

		// gates with their bridge door, and the pushback jeep, fuel tanker and cargo truck of each
		static void Ground(KingstonJamaica airport, Layout layout)
		{
			// The gate count is fixed at nine, so layout.gates needs nine rows. KingstonJamaica
			// also needs a public field for each gate, jeep, tanker and cargoTruck numbered 1 to
			// 9, since Set looks each one up by name.
			for (int n = 1; n <= 9; n++)
			{
				Vector3 door = layout.Gate(n);
				float heading = layout.gates[n - 1][2];
				GameObject gate = At("gate" + n, null, door.x, 0f, door.z, heading);
				gate.AddComponent<GateHeightScript>();
				Obj("PivotArm", gate).AddComponent<DoorScript>();
				Set(airport, "gate" + n, gate);

				GameObject jeep = At("jeep" + n, null, door.x, 0f, door.z, heading);
				jeep.AddComponent<JeepMotion>();
				jeep.AddComponent<SpinJeepWheels>();
				foreach (string wheel in new[] { "front_lhs_wheel1", "front_rhs__wheel1", "back_lhs_wheel1", "back_rhs_wheel1" })
					Obj(wheel, jeep);
				Set(airport, "jeep" + n, jeep);

				foreach (string kind in new[] { "tanker", "cargoTruck" })
				{
					// The tanker faces 90 degrees right of the gate and the cargo truck 270
					// degrees. For a gate heading of 180 they get yaws of 270 and 450, and
					// Quaternion.Euler treats 450 as 90. The tanker gets four wheels and the truck
					// two.
					GameObject vehicle = At(kind + n, null, door.x, 0f, door.z, heading + (kind == "tanker" ? 90f : 270f));
					vehicle.AddComponent<VehicleMotion>().vehicleType = kind;
					for (int w = 1; w <= (kind == "tanker" ? 4 : 2); w++)
						Obj("wheel" + w, vehicle);
					Set(airport, kind + n, vehicle);
				}
			}
			// Every windsock stands at the tower's x and z; layout.windsocks sets how many there
			// are.
			for (int n = 1; n <= layout.windsocks; n++)
				At("windsock" + n, null, layout.tower.x, 0f, layout.tower.z).AddComponent<Wind>();
		}

		/// <summary>
		/// Each aircraft prefab is stored under its own name, through Set or by direct assignment
		/// for C172F, DHC6F and CL215F. Every name passed to Set must therefore match a public
		/// field of KingstonJamaica.
		/// </summary>
		static void Prefabs(KingstonJamaica airport)
		{
			foreach (string jet in new[] { "Original747", "Red747", "Arc757", "Peak757", "Revolven757", "Original767", "BlueStar767", "SlamJet767", "StarBurst767", "OriginalA320", "redA320" })
				Set(airport, jet, Plane(jet, p => Obj("engines", p).AddComponent<SpinEngines>()));
			foreach (string jet in new[] { "B787a", "B787b", "A380a", "A380b", "Concorde" })
				Set(airport, jet, Plane(jet, p => Obj("engines", p).AddComponent<SpinEnginesY>()));
			foreach (string turboprop in new[] { "blueDH8", "redDH8", "DH8C" })
				Set(airport, turboprop, Plane(turboprop, p =>
				{
					GameObject hub = Obj("hub", Obj("propellers", p));
					GameObject left = Obj("leftPropeller", hub), right = Obj("rightPropeller", hub);
					// The DH8C gets SpinPropellersDH8C and the other turboprops get
					// SpinPropellers. Both scripts sit on the hub and are given the same two
					// propeller objects.
					if (turboprop == "DH8C")
					{
						SpinPropellersDH8C s = hub.AddComponent<SpinPropellersDH8C>();
						s.leftPropeller = left;
						s.rightPropeller = right;
					}
					else
					{
						SpinPropellers s = hub.AddComponent<SpinPropellers>();
						s.leftPropeller = left;
						s.rightPropeller = right;
					}
				}));
			// Floats returns the plane itself, so the C172F spinner sits on the aircraft root and
			// its propeller is a direct child of the root.
			airport.C172F = Plane("C172F", p => Floats(p).AddComponent<SpinPropeller_C172F>().propeller = Obj("propeller", p));
			foreach (string name in new[] { "DHC2F", "DHC3F" })
				Set(airport, name, Plane(name, p =>
				{
					SpinPropeller s = Obj("nose", Floats(p)).AddComponent<SpinPropeller>();
					// GetComponent finds the Aircraft because Plane adds it before calling the
					// spinner.
					s.aircraft = p.GetComponent<Aircraft>();
					s.propeller = Obj("propeller", s.gameObject);
				}));
			airport.DHC6F = Plane("DHC6F", p =>
			{
				SpinPropellers_DHC6 s = Obj("propellers", Floats(p)).AddComponent<SpinPropellers_DHC6>();
				s.aircraft = p.GetComponent<Aircraft>();
				s.leftPropeller = Obj("leftPropeller", s.gameObject);
				s.rightPropeller = Obj("rightPropeller", s.gameObject);
			});
			airport.CL215F = Plane("CL215F", p =>
			{
				GameObject rotors = Obj("rotors", Floats(p));
				Obj("rotor1", rotors);
				Obj("rotor2", rotors);
				// The rotor spinner is added with none of its fields set here.
				rotors.AddComponent<SpinPropellers_CL21>();
			});

			GameObject label = Obj("acLabel");
			label.AddComponent<Canvas>();
			// The tag panel is made with a RectTransform instead of through Obj. SetParent keeps
			// its world position, which is the origin, where acLabel also sits.
			GameObject tag = new GameObject("DataTagPanel", typeof(RectTransform));
			tag.transform.SetParent(label.transform);
			Label(tag, "SuperText", "");
			Picture(tag, "Image");
			Picture(tag, "Image (1)");
			airport.acLabel = Engine.MakePrefab(label);
			airport.explosion = Engine.MakePrefab(Obj("explosion"));
			// Makes six debris prefabs, each a Debris object with three Rigidbody pieces, stored
			// under their names.
			foreach (string debris in new[] { "debris320", "debris747", "debris757", "debris767", "debrisDH8", "debris_floater" })
			{
				GameObject pieces = Obj(debris);
				pieces.AddComponent<Debris>();
				for (int i = 1; i <= 3; i++)
					Obj("piece" + i, pieces).AddComponent<Rigidbody>();
				Set(airport, debris, Engine.MakePrefab(pieces));
			}
		}

		// an aircraft prefab: the Aircraft with its engine sound, pilot camera, radar blip and shadow, and its spinner
		static GameObject Plane(string name, Action<GameObject> spinner)
		{
			GameObject plane = Obj(name);
			plane.AddComponent<AudioSource>();
			// Aircraft is added before the spinner runs, because Floats and the float-plane
			// spinners call GetComponent<Aircraft>.
			plane.AddComponent<Aircraft>();
			plane.AddComponent<ShadowController>();
			GameObject pilotCam = Obj("PilotCam", plane);
			// The pilot camera sits 8 units up and 20 forward of the aircraft's origin.
			pilotCam.transform.localPosition = new Vector3(0f, 8f, 20f);
			pilotCam.tag = "MainCamera";
			pilotCam.AddComponent<Camera>();
			Obj("radar", plane);
			Obj("shadow", plane);
			// The spinner runs before MakePrefab so that its parts are already on the object
			// MakePrefab receives.
			spinner(plane);
			return Engine.MakePrefab(plane);
		}

		// a float plane's wake trails
		static GameObject Floats(GameObject plane)
		{
			// Needs the Aircraft that Plane adds first. It returns the plane so callers can hang
			// their spinner straight onto it.
			Aircraft aircraft = plane.GetComponent<Aircraft>();
			aircraft.trailRenderer1 = Obj("wake1", plane).AddComponent<TrailRenderer>();
			aircraft.trailRenderer2 = Obj("wake2", plane).AddComponent<TrailRenderer>();
			return plane;
		}
	}
}
