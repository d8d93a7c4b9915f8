// Starts the game in the lobby and takes a player's typed commands until the input ends or the game quits.
using System;
using UnityEngine;

Commands.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) Console.Write(Commands.Do(line));
if (!Engine.quit) Application.Quit();
