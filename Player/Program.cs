using System;

/// <summary>
/// The start: builds build index 0, then reads the Player's commands from standard input, one a
/// line, and prints every line the game and the stand-ins print. PlayerPrefs are kept in the
/// folder PlayerData of the working directory.
/// </summary>
static class Program
{
	static void Main()
	{
		var player = new Player(Console.Out, "PlayerData");
		player.Launch();
		string line;
		while ((line = Console.ReadLine()) != null) player.Execute(line);
	}
}
