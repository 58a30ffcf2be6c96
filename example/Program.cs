// The host's part: a console program in the Unity player's place. It starts the first scene's GameStart,
// then reads "wait <seconds>", "tap <object path>" and "look" from standard input until its end or a quit.
using System;
using System.Globalization;
using UnityEngine;

new GameObject("GameStart").AddComponent<GameStart>();
Player.Frame();
string line;
while (!Player.HasQuit && (line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 2);
    if (words[0] == "wait" && words.Length == 2)
        Player.Advance(float.Parse(words[1], CultureInfo.InvariantCulture));
    else if (words[0] == "tap" && words.Length == 2)
        Player.Tap(words[1]);
    else if (words[0] == "look")
        Player.Look();
    else if (words[0] != "")
        Console.WriteLine("commands: wait <seconds>, tap <object path>, look");
}
