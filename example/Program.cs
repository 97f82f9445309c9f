// Starts the game: `dotnet run --project example -- [prefs file]`, then one command a line.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Host host = new Host(args.Length > 0 ? args[0] : null, Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null && host.Run(line)) { }
		host.End();
	}
}
