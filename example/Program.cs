// The example: plays Scene01 as the Unity player would, from commands on standard input, one a line:
//   click X Y            press the mouse at X,Y (GUI coordinates, origin at the top left), hold it 0.1 s, release it
//   drag X1 Y1 X2 Y2     press at the first point, move to the second while pressed, release (the Android slide)
//   wait S               run S seconds
// After each command it prints what the last frame drew and the clips played since the command before.
// The argument "android" runs it as the Android player.
using System;
using System.Globalization;
using System.Linq;

Player player = new Player(args.Contains("android"));
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float[] n = words.Skip(1).Select(word => float.Parse(word, CultureInfo.InvariantCulture)).ToArray();
	switch (words.FirstOrDefault())
	{
		case "click" when n.Length == 2:
			player.Click(n[0], n[1]);
			break;
		case "drag" when n.Length == 4:
			player.Drag(n[0], n[1], n[2], n[3]);
			break;
		case "wait" when n.Length == 1:
			player.Wait(n[0]);
			break;
		default:
			Console.WriteLine("commands: click X Y, drag X1 Y1 X2 Y2, wait S");
			continue;
	}
	Console.WriteLine("> " + line);
	Console.Write(Player.Drawn());
	Console.WriteLine("played: " + string.Join(" ", player.TakePlayed()));
}
