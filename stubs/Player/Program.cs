// The start: a short player that does the host's part. It builds a scene from its table, runs it,
// and reads commands from standard input, one a line (see README.md).
using System;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var session = new Session(Console.Out);
			session.Start(args.Length > 0 ? args[0] : "MENU");
			string line;
			while (!session.Quit && (line = Console.ReadLine()) != null)
				session.Run(line);
			session.Stop();
			return 0;
		}
	}
}
