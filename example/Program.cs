// Runs the game from its first scene, one typed command a line, until "quit" or the end of the input.
using System;

Scenes.Start ("prefs.txt");
for (string line = Console.ReadLine (); line != null && line.Trim () != "quit"; line = Console.ReadLine ())
	Scenes.Do (line);
