// Runs the built game as its users do: Game.dll as a child process with its own data folder,
// typed commands on standard input; gives back what it printed and the saved prefs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

public sealed class GameProcess : IDisposable
{
	public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public GameProcess() { Directory.CreateDirectory(DataFolder); }

	/// <summary>More environment variables for the game (e.g. NEWSLETTER_URL).</summary>
	public readonly Dictionary<string, string> Env = new Dictionary<string, string>();

	/// <summary>Starts the game, types the commands (and quit), and returns everything it printed.</summary>
	public string Run(params string[] commands)
	{
		var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Game.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
			WorkingDirectory = DataFolder,
		};
		info.Environment["GAME_DATA"] = DataFolder;
		info.Environment["GAME_SEED"] = "1";
		foreach (KeyValuePair<string, string> e in Env) info.Environment[e.Key] = e.Value;
		using (Process p = Process.Start(info))
		{
			var error = p.StandardError.ReadToEndAsync();
			var output = p.StandardOutput.ReadToEndAsync();
			foreach (string c in commands) p.StandardInput.WriteLine(c);
			p.StandardInput.WriteLine("quit");
			p.StandardInput.Close();
			if (!p.WaitForExit(120000)) { p.Kill(true); throw new TimeoutException("the game did not stop"); }
			return output.Result + error.Result;
		}
	}

	/// <summary>The saved prefs file as key to value.</summary>
	public Dictionary<string, string> Prefs()
	{
		var prefs = new Dictionary<string, string>();
		string file = Path.Combine(DataFolder, "prefs");
		if (!File.Exists(file)) return prefs;
		foreach (string line in File.ReadAllLines(file))
		{
			int eq = line.IndexOf('=');
			if (line.Length > 2 && eq > 2) prefs[line.Substring(2, eq - 2)] = line.Substring(eq + 1);
		}
		return prefs;
	}

	public void Dispose()
	{
		try { Directory.Delete(DataFolder, true); } catch (IOException) { }
	}
}
