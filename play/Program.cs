using System;
using UnityEngine;

/// <summary>The start: builds the scenes, opens the menu and takes one typed command a line.</summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Player.Do("scene menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string answer = Player.Do(line);
			if (answer != "") Console.WriteLine(answer);
		}
	}
}
