// Online scores against the score-server stand-in, started on a free local port with the game pointed at it.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ScoreServer;
using StandIn;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Plays a short Kingston game, quits with submit and enters a name, with WWW_HOST pointing the
	/// game at a local Server on a free port. It then reads the submitted score from the server's
	/// list and the high-score tables from show, and clears the variable at the end. In the second
	/// test the first game has no server, so submitting reaches nothing and the tables show dashes;
	/// the second game leaves by Intro without submitting.
	/// </summary>
	public class OnlineScoresTests
	{
		static int FreePort()
		{
			// Binding port 0 lets the system pick a free port, which is read back and released for
			// the server to use.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		// a Kingston game that ends with two landings, then quit and submit
		static Game PlayedKingston(string mode)
		{
			Game game = new Game();
			game.Airport("KingstonJamaica", "RunwaysB", mode);
			game.NoMoreArrivals();
			// 1500 points and two landings: the summary shows 1500, while continuous play submits
			// the 2 landings.
			game.airport.adjustScore(1500f);
			game.airport.adjustLandings(1);
			game.airport.adjustLandings(1);
			game.Run("click Quit", "click PopupQuit/QuitAndSubmit");
			return game;
		}

		/// <summary>
		/// Milliseconds since the Unix epoch, less the given days at 86,400,000 ms each, so a score
		/// falls into the Today, This Week or This Month table.
		/// </summary>
		static double Now(double daysAgo) { return (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds - daysAgo * 86400000.0; }

		[Fact]
		public void SubmittedScoreReachesTheServerAndTheTablesShowIt()
		{
			int port = FreePort();
			Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
			using (Server server = new Server(port))
			using (Game game = PlayedKingston("ContinuousPlay"))
			{
				// Levelmode 203 is what this game submits; the 202 score is another mode and never
				// appears.
				server.scores.Add(new Score { levelmode = 203, username = "ann", score = 9, date = Now(3) });
				server.scores.Add(new Score { levelmode = 203, username = "bob", score = 1, date = Now(0.5) });
				server.scores.Add(new Score { levelmode = 203, username = "cy", score = 40, date = Now(20) });
				server.scores.Add(new Score { levelmode = 202, username = "dee", score = 50, date = Now(0.1) });
				Assert.Contains("text Canvas/Points \"1500\"", game.Show());
				game.Run("type Name Ace Pilot", "click Submit", "wait 2");
				Assert.Equal("HighScores", Engine.scene);
				// The typed name reaches the server without its space.
				Score mine = server.scores.Single(s => s.username == "AcePilot");
				Assert.Equal(203, mine.levelmode);
				Assert.Equal(2, mine.score);
				string screen = game.Show();
				// Rows are numbered 1 up for Today, 101 for This Week and 201 for This Month; by
				// score the month reads 40, 9, 2, 1, so the half-day-old 1 lands at row 204.
				Assert.Contains("ThisMonth/name204 \"bob\"", screen);
				Assert.Contains("text Canvas/Title \"KINGSTON:  CONTINUOUS PLAY\"", screen);
				Assert.Contains("Today/name1 \"AcePilot\"\ntext Canvas/Today/score1 \"2 planes\"", screen);
				Assert.Contains("Today/rank2 \"2\"\ntext Canvas/Today/name2 \"bob\"", screen);
				Assert.Contains("ThisWeek/name101 \"ann\"", screen);
				Assert.Contains("ThisMonth/name201 \"cy\"\ntext Canvas/ThisMonth/score201 \"40 planes\"", screen);
				// Today holds only the two recent scores, so its third row is a dash.
				Assert.Contains("Today/name3 \"-\"", screen);
				Assert.DoesNotContain("dee", screen);
			}
			Environment.SetEnvironmentVariable("WWW_HOST", null);
		}

		[Fact]
		public void WithoutAServerHighScoresStillOpenAndGoingBackSendsNothing()
		{
			int port = FreePort();
			Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
			using (Game game = PlayedKingston("Move100"))
			{
				game.Run("type Name Ace", "click Submit", "wait 2");
				Assert.Equal("HighScores", Engine.scene);
				string screen = game.Show();
				Assert.Contains("text Canvas/Title \"KINGSTON:  MOVE 100\"", screen);
				Assert.Contains("Today/name1 \"-\"", screen);
				game.Run("click LocalHighScores");
				Assert.Equal("LocalHighScores", Engine.scene);
			}
			using (Server server = new Server(port))
			using (Game game = PlayedKingston("TimeTrial"))
			{
				// Going back to Intro without Submit sends no score.
				game.Run("type Name Ace", "click Intro", "wait 1");
				Assert.Equal("Intro", Engine.scene);
				Assert.Empty(server.scores);
			}
			Environment.SetEnvironmentVariable("WWW_HOST", null);
		}
	}
}
