// The game's start: builds the scenes, loads MainMenu and runs a frame for each command typed,
// one a line, until "quit" or the end of input (see Commands).
using System;
using UnityEngine;

Commands.Launch ();
string line;
while (Engine.running && (line = Console.ReadLine ()) != null && line.Trim () != "quit")
	Commands.Run (line);
Application.Quit ();
