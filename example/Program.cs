// Starts the level-select screen: name=value arguments are saved progress, the rest the player's actions in turn.
using System;
using System.Linq;

// Only leading name=value arguments are progress; later ones are actions.
Scene scene = new Scene (args.TakeWhile (a => a.Contains ('=')).ToArray ());
Console.WriteLine ("start: " + scene);
foreach (string action in args.SkipWhile (a => a.Contains ('='))) {
	scene.Act (action);
	Console.WriteLine (action + ": " + scene);
}
