// The start: dotnet run --project example -- N loads build index N and plays it from the commands on
// standard input, one a line, until they end or a level that is not in this code is loaded.
using System;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length != 1 || !int.TryParse(args[0], out int index) || !Factory.Load(index))
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- N (N: 1 to 6, 8, 9 or 10), then commands on standard input:");
			Console.Error.WriteLine("  wait S | tap NAME | drag NAME X Y | show NAME");
			return 2;
		}
		for (string line = Console.ReadLine(); line != null && !Engine.Stopped; line = Console.ReadLine())
			Factory.Play(line);
		return 0;
	}
}
