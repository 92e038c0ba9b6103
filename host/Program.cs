using System;

/// <summary>
/// Starts the game: builds the scene, then carries out the commands read from standard input, one a
/// line, until the input ends.
/// </summary>
public static class Program {

	public static void Main () {
		GameScene.Build ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string output = GameScene.Command (line);
			if (output.Length > 0) {
				Console.WriteLine (output);
			}
		}
	}
}
