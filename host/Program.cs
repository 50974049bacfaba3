using System;
using System.IO;

// The start: runs the game as Unity would and reads the player's commands from standard input,
// one a line, until the input ends or the game quits.
public static class Program
{
	public static int Main(string[] args)
	{
		string dataDir = AppContext.BaseDirectory;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" && i + 1 < args.Length)
			{
				dataDir = args[++i];
			}
			else
			{
				Console.Error.WriteLine("usage: host [--data DIR]   (DIR holds custdata/)");
				return 2;
			}
		}
		if (!Directory.Exists(Path.Combine(dataDir, "custdata")))
		{
			Console.Error.WriteLine("no custdata/ in " + dataDir);
			return 2;
		}

		GameRunner runner = new GameRunner(dataDir);
		runner.Start();
		string line;
		while (!runner.Quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Console.Write(runner.Run(line));
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("error in \"" + line.Trim() + "\": " + e);
			}
		}
		if (runner.Quit)
		{
			Console.WriteLine("the game quit");
		}
		return 0;
	}
}
