// Starts the game at a build index (0, the title, when none is given) and plays it by the commands
// read from standard input, one a line.
using System;

Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
for (string line; (line = Console.ReadLine()) != null;)
    Host.Command(line);
