// The start (see README): the engine's part of running the game.
namespace UnityPlayer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			System.Console.WriteLine("The game is not joined to the player yet.");
			return 0;
		}
	}
}
