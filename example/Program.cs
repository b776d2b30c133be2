// The start: plays the engine's part for one of the game's scripts. It builds the scene, runs the
// first frame and prints the screen; then each line of standard input is a tap (for URL_Label, a
// click at "x y"; for the falling cards, only time passing), followed by 2 s of frames and the
// screen again.
using System;
using UnityEngine;

GameObject goScript = Scene.build(args.Length > 0 ? args[0] : "", args.Length > 1 ? args[1] : "");
if (goScript == null) {
	Console.WriteLine("usage: dotnet run --project example -- NAME [TEXT]\nNAME: " + string.Join(", ", Scene.strArrName));
	return 1;
}
Console.Write(Scene.screen());
string strLine;
while ((strLine = Console.ReadLine()) != null) {
	Console.WriteLine("> tap " + strLine);
	Scene.tap(goScript, strLine);
	Scene.run(2f);
	Console.Write(Scene.screen());
}
return 0;
