// Stand-in for the game's online high-score server: a small HTTP server on 127.0.0.1.
// receiveData.php?levelmode&username&score&date stores a score (date: milliseconds since 1970);
// sendData.php?levelmode&days answers that level mode's scores of the last `days` days, best first, as
// [{"username": ..., "score": ...}, ...]. Scores are kept in a JSON file when one is given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace ScoreServer
{
	public class Score
	{
		public int levelmode { get; set; }
		public string username { get; set; }
		public double score { get; set; }
		public double date { get; set; }
	}

	public class Server : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly string file;
		public readonly List<Score> scores = new List<Score>();

		public Server(int port, string file = null)
		{
			this.file = file;
			if (file != null && File.Exists(file))
				scores = JsonSerializer.Deserialize<List<Score>>(File.ReadAllText(file));
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Task.Run(Serve);
		}

		public static int Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
			new Server(port, args.Length > 1 ? args[1] : null);
			Console.WriteLine("score server on 127.0.0.1:" + port + "; run the game with WWW_HOST=127.0.0.1:" + port + "; Ctrl+C stops it");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		private async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				string answer;
				try
				{
					answer = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
				}
				catch (Exception e) when (e is FormatException || e is ArgumentNullException || e is KeyNotFoundException)
				{
					context.Response.StatusCode = 400;
					answer = e.Message;
				}
				byte[] body = Encoding.UTF8.GetBytes(answer);
				context.Response.ContentType = "application/json";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		private string Answer(string path, System.Collections.Specialized.NameValueCollection query)
		{
			int levelmode = int.Parse(query["levelmode"], CultureInfo.InvariantCulture);
			lock (scores)
			{
				if (path.EndsWith("/receiveData.php"))
				{
					scores.Add(new Score { levelmode = levelmode, username = query["username"], score = double.Parse(query["score"], CultureInfo.InvariantCulture), date = double.Parse(query["date"], CultureInfo.InvariantCulture) });
					if (file != null)
						File.WriteAllText(file, JsonSerializer.Serialize(scores));
					return "ok";
				}
				if (path.EndsWith("/sendData.php"))
				{
					double since = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds - double.Parse(query["days"], CultureInfo.InvariantCulture) * 86400000.0;
					return JsonSerializer.Serialize(scores.Where(s => s.levelmode == levelmode && s.date >= since).OrderByDescending(s => s.score).Take(25).Select(s => new { s.username, s.score }));
				}
			}
			throw new KeyNotFoundException("no such page: " + path);
		}

		public void Dispose() { listener.Close(); }
	}
}
