// The menu scenes, built as the Unity editor laid them out: each script with the objects and fields it reads,
// and its buttons and sliders wired to the handlers they belong to.
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
	/// <summary>
	/// Holds one builder per menu scene and the slider table that both settings screens share.
	/// Register ties each scene name to its builder.
	/// </summary>
	public static class MenuScenes
	{
		// slider field, range, whole numbers, default, and the in-game Settings handler it calls
		public static readonly object[][] settingsSliders = {
			new object[] { "trafficRateSlider", 1f, 10f, true, 5f, "trafficRate" },
			new object[] { "aircraftTagsSlider", 0f, 1f, true, 1f, "aircraftTags" },
			new object[] { "swipeDirectionSlider", 0f, 1f, true, 0f, "swipeDirection" },
			new object[] { "towerHeightSlider", 0.5f, 2f, false, 0.52f, "towerHeightAdjust" },
			new object[] { "weatherSlider", 0f, 1f, true, 0f, "weather" },
			new object[] { "controlRoomSlider", 0f, 1f, true, 0f, "controlRoom" },
			new object[] { "commentsSlider", 0f, 1f, true, 0f, "comments" },
			new object[] { "musicVolumeSlider", 0f, 1f, false, 0.5f, "musicVolume" },
			new object[] { "soundsVolumeSlider", 0f, 1f, false, 0.5f, "soundsVolume" },
			new object[] { "voicesVolumeSlider", 0f, 1f, false, 0.5f, "voicesVolume" },
		};

		/// <summary>
		/// Each Airport value is registered under its enum name with the same AirportScene.Build,
		/// which then picks that airport's layout from GameManager.airport.
		/// </summary>
		public static void Register()
		{
			Engine.AddScene("Intro", Intro);
			// The four instruction pages share one builder and differ only in their script type,
			// page number and text.
			Engine.AddScene("Instructions", () => Instructions<Instructions>(1, "Drag to look around, scroll to zoom; w/a/s/d pan the view."));
			Engine.AddScene("Instructions2", () => Instructions<Instructions2>(2, "Click an aircraft to open its panel and give it an instruction."));
			Engine.AddScene("Instructions3", () => Instructions<Instructions3>(3, "Keys in a panel: t takeoff, l line up, h hold short, c cross, f faster, s slower, g go around, e extend or expedite."));
			Engine.AddScene("Instructions4", () => Instructions<Instructions4>(4, "Keep the stress meter low and never let two aircraft meet."));
			Engine.AddScene("Settings", SettingsScene);
			Engine.AddScene("LocalHighScores", LocalHighScoresScene);
			Engine.AddScene("ChooseLevel", ChooseLevel);
			Engine.AddScene("ChooseTrafficPattern", ChooseTrafficPattern);
			Engine.AddScene("ChooseGameMode", ChooseGameMode);
			Engine.AddScene("FreeVersion", FreeVersion);
			Engine.AddScene("PlayingLimitedVersion", PlayingLimitedVersion);
			Engine.AddScene("SubmitScore", SubmitScoreScene);
			Engine.AddScene("HighScores", HighScoresScene);
			foreach (Airport airport in Enum.GetValues(typeof(Airport)))
				Engine.AddScene(airport.ToString(), AirportScene.Build);
		}

		/// <summary>
		/// GameManager and Stats are made only in this scene, which Commands.Start always loads
		/// first, so every later scene can rely on them.
		/// </summary>
		static void Intro()
		{
			Obj("GameManager").AddComponent<GameManager>();
			Obj("Stats").AddComponent<Stats>();
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "AIRPORT MADNESS 3D");
			UIControl_Intro ui = canvas.AddComponent<UIControl_Intro>();
			ui.LoadingBar = Picture(canvas, "LoadingBar");
			Button(canvas, "Play", ui.selectChooseLevel);
			Button(canvas, "Instructions", ui.selectInstructions);
			Button(canvas, "Settings", ui.selectSettings);
			Button(canvas, "HighScores", ui.selectLocalHighScores);
			Button(canvas, "Quit", ui.quitGame);
		}

		static void Instructions<T>(int page, string text) where T : MonoBehaviour
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "INSTRUCTIONS " + page + " OF 4");
			Label(canvas, "Page", text);
			T ui = canvas.AddComponent<T>();
			// pages 2 and 3 go back a page with selectIntro, page 4 with selectPrevious
			Button(canvas, page == 2 || page == 3 ? "Previous" : "Intro", Handler(ui, "selectIntro"));
			Button(canvas, page < 4 ? "Next" : "Previous", Handler(ui, page < 4 ? "selectNext" : "selectPrevious"));
		}

		// the ten settings sliders of SettingsAtStart or of the in-game Settings window; live ones call their handler
		public static void SettingsSliders(GameObject parent, MonoBehaviour settings, bool live)
		{
			// Each row holds field name, minimum, maximum, whole numbers, default and handler.
			// Ranges and defaults must be float literals such as 1f, because the casts unbox them
			// and an int would throw InvalidCastException. For example, trafficRateSlider becomes
			// an object named trafficRate running 1 to 10 in whole steps from 5, stored into the
			// script's trafficRateSlider field.
			foreach (object[] s in settingsSliders)
			{
				string handler = (string)s[5];
				// In the in-game window every slider calls its handler. On the start-up Settings
				// scene only musicVolume does, so SettingsAtStart needs a musicVolume method while
				// Settings needs all ten handlers.
				Action onChange = live || handler == "musicVolume" ? Handler(settings, handler) : null;
				Set(settings, (string)s[0], Slider(parent, ((string)s[0]).Replace("Slider", ""), (float)s[1], (float)s[2], (bool)s[3], (float)s[4], onChange));
			}
		}

		static void SettingsScene()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "SETTINGS");
			SettingsAtStart settings = canvas.AddComponent<SettingsAtStart>();
			SettingsSliders(canvas, settings, false);
			Button(canvas, "Play", settings.selectChooseLevel);
			Button(canvas, "Back", settings.selectIntro);
		}

		static void LocalHighScoresScene()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "BEST SCORES AND AWARDS");
			LocalHighScores scores = canvas.AddComponent<LocalHighScores>();
			GameObject best = Obj("BestScores", canvas), awards = Obj("Awards", canvas);
			// Each airport gets four best-score labels starting at "0", such as jamaica_bt, and
			// five award objects, such as BWAMjamaica. Five airports give 20 scores and 25 awards,
			// and the seven general awards below bring the awards to 32. Scores are stored as Text
			// and awards as GameObjects.
			foreach (string airport in new[] { "jamaica", "newyork", "ontario", "rockymt", "vancouver" })
			{
				foreach (string mode in new[] { "bt", "tt", "cp", "m100" })
					Set(scores, airport + "_" + mode, Label(best, airport + "_" + mode, "0"));
				foreach (string award in new[] { "AM", "BT", "CP", "TT", "move100" })
					Set(scores, "BW" + award + airport, Label(awards, "BW" + award + airport, "not yet earned").gameObject);
			}
			foreach (string award in new[] { "landing", "takeoff", "crash1", "crash10", "crash25", "crash50", "crash100" })
				Set(scores, "BW" + award, Label(awards, "BW" + award, "not yet earned").gameObject);
			Button(canvas, "Intro", scores.selectIntro);
		}

		static void ChooseLevel()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "CHOOSE AN AIRPORT");
			UIControl_ChooseLevel ui = canvas.AddComponent<UIControl_ChooseLevel>();
			ui.LoadingBar = Picture(canvas, "LoadingBar");
			// The five airport buttons call selectLevel1 to selectLevel5 in the order listed here.
			Button(canvas, "KingstonJamaica", ui.selectLevel1);
			Button(canvas, "TorontoIsland", ui.selectLevel2);
			Button(canvas, "RockyMountain", ui.selectLevel3);
			Button(canvas, "LaGuardia", ui.selectLevel4);
			Button(canvas, "Vancouver", ui.selectLevel5);
			Button(canvas, "Intro", ui.selectIntro);
			// Purchaser keeps the Store's four buy buttons and its restore button as GameObjects,
			// along with two notice labels and the debug Text.
			GameObject store = Obj("Store", canvas);
			Purchaser purchaser = store.AddComponent<Purchaser>();
			purchaser.TorontoIsland_buy = Button(store, "TorontoIsland_buy", purchaser.Buy_toronto_island, "BUY TORONTO ISLAND").gameObject;
			purchaser.RockyMountain_buy = Button(store, "RockyMountain_buy", purchaser.Buy_rocky_mountain, "BUY ROCKY MOUNTAIN").gameObject;
			purchaser.LaGuardia_buy = Button(store, "LaGuardia_buy", purchaser.Buy_laguardia, "BUY LAGUARDIA").gameObject;
			purchaser.Vancouver_buy = Button(store, "Vancouver_buy", purchaser.Buy_vancouver, "BUY VANCOUVER").gameObject;
			purchaser.RestorePurchasesButton = Button(store, "RestorePurchasesButton", purchaser.RestorePurchases, "RESTORE PURCHASES").gameObject;
			purchaser.pleaseWaitText = Label(store, "pleaseWaitText", "PLEASE WAIT...").gameObject;
			purchaser.restartText = Label(store, "restartText", "IF NOTHING HAPPENS, RESTART THE GAME").gameObject;
			purchaser.debugText = Label(store, "debugText", "");
		}

		static void ChooseTrafficPattern()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "CHOOSE A RUNWAY CONFIGURATION");
			UIControl_ChooseTrafficPattern ui = canvas.AddComponent<UIControl_ChooseTrafficPattern>();
			// LoadingScene starts inactive.
			ui.LoadingScene = Label(canvas, "LoadingScene", "LOADING...", false).gameObject;
			ui.LoadingBar = Picture(canvas, "LoadingBar");
			// ButtonA and ButtonB receive the caption Text that Button puts in each button's Text
			// child, not the buttons themselves.
			ui.ButtonA = Button(canvas, "RunwaysA", ui.trafficPatternA).transform.Find("Text").GetComponent<Text>();
			ui.ButtonB = Button(canvas, "RunwaysB", ui.trafficPatternB).transform.Find("Text").GetComponent<Text>();
			// This button is named ChooseLevel but captioned Back. Commands finds buttons by
			// object path, so "click ChooseLevel" presses it.
			Button(canvas, "ChooseLevel", ui.selectChooseLevel, "Back");
		}

		static void ChooseGameMode()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "CHOOSE A GAME MODE");
			UIControl_ChooseGameMode ui = canvas.AddComponent<UIControl_ChooseGameMode>();
			ui.LoadingScene = Label(canvas, "LoadingScene", "LOADING...", false).gameObject;
			ui.LoadingBar = Picture(canvas, "LoadingBar");
			Button(canvas, "ContinuousPlay", ui.selectContinuousPlay);
			Button(canvas, "BuildingTraffic", ui.selectBuildingTraffic);
			Button(canvas, "TimeTrial", ui.selectTimeTrial);
			Button(canvas, "Move100", ui.selectMove100);
			Button(canvas, "ChooseTrafficPattern", ui.selectChooseTrafficPattern, "Back");
		}

		static void FreeVersion()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "FREE VERSION: ENTER YOUR KEY OR BUY THE FULL GAME");
			UIControl_FreeVersion ui = canvas.AddComponent<UIControl_FreeVersion>();
			ui.inputField = Field(canvas, "Key");
			ui.wrong_key = Label(canvas, "wrong_key", "WRONG KEY").gameObject;
			ui.opening_browser_window = Label(canvas, "opening_browser_window", "OPENING YOUR BROWSER...").gameObject;
			ui.unlocked_text = Label(canvas, "unlocked_text", "UNLOCKED!").gameObject;
			Button(canvas, "Unlock", ui.unlock);
			Button(canvas, "BuyNow", ui.buyNow);
			// PlayLimited calls selectLevel1, the same handler name the first airport button uses
			// in ChooseLevel.
			Button(canvas, "PlayLimited", ui.selectLevel1);
			Button(canvas, "Intro", ui.selectIntro, "Back");
		}

		static void PlayingLimitedVersion()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "PLAY THE FREE VERSION: KINGSTON JAMAICA, TIME TRIAL");
			UIControl_PlayingLimitedVersion ui = canvas.AddComponent<UIControl_PlayingLimitedVersion>();
			ui.LoadingScene = Label(canvas, "LoadingScene", "LOADING...", false).gameObject;
			ui.LoadingBar = Picture(canvas, "LoadingBar");
			Button(canvas, "PlayFree", ui.playFree);
			Button(canvas, "BuyNow", ui.buyNow);
		}

		static void SubmitScoreScene()
		{
			GameObject canvas = Obj("Canvas");
			Label(canvas, "Title", "SUBMIT YOUR SCORE");
			SubmitScore ui = canvas.AddComponent<SubmitScore>();
			ui.pointsTextField = Label(canvas, "Points", "");
			// The Name field is kept as ui.inputField, which Commands fills through "type Name
			// TEXT".
			ui.inputField = Field(canvas, "Name");
			Button(canvas, "Submit", ui.submit);
			Button(canvas, "Intro", ui.selectIntro, "Back");
		}

		static void HighScoresScene()
		{
			GameObject canvas = Obj("Canvas");
			HighScores ui = canvas.AddComponent<HighScores>();
			ui.title = Label(canvas, "Title", "HIGH SCORES");
			// Builds three tables of 25 rows each, where a row number is the table offset plus 1
			// to 25. Today holds rows 1 to 25, ThisWeek 101 to 125 and ThisMonth 201 to 225. Each
			// row is stored into HighScores fields named rank, name and score followed by that
			// number, with names starting as "-".
			foreach (int table in new[] { 0, 100, 200 })
			{
				GameObject days = Obj(table == 0 ? "Today" : table == 100 ? "ThisWeek" : "ThisMonth", canvas);
				foreach (int row in Enumerable.Range(table + 1, 25))
				{
					Set(ui, "rank" + row, Label(days, "rank" + row, ""));
					Set(ui, "name" + row, Label(days, "name" + row, "-"));
					Set(ui, "score" + row, Label(days, "score" + row, ""));
				}
			}
			Button(canvas, "Intro", ui.selectIntro);
			Button(canvas, "LocalHighScores", ui.selectLocalHighScores);
		}
	}
}
