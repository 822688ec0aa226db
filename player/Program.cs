using System;

/// <summary>The start: plays scene 0, or the scene given, with the commands typed on standard input.</summary>
public static class Program
{
	public static void Main(string[] args) => Player.Play(args.Length > 0 ? int.Parse(args[0]) : 0, Console.In);
}
