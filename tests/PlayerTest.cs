using System;
using System.IO;
using Xunit;

// The engine's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays scenes through the player's own scene list and commands, and reads what it prints.</summary>
public abstract class PlayerTest
{
	readonly StringWriter output = new StringWriter();

	protected PlayerTest() => Console.SetOut(output);

	/// <summary>Starts the scene and plays the commands, one a line; returns what was printed.</summary>
	protected string Play(int scene, string commands)
	{
		output.GetStringBuilder().Clear();
		Player.Start(scene);
		return Run(commands);
	}

	/// <summary>Plays more commands in the running scene; returns what they printed.</summary>
	protected string Then(string commands)
	{
		output.GetStringBuilder().Clear();
		return Run(commands);
	}

	string Run(string commands)
	{
		foreach (var line in commands.Split('\n')) Player.Command(line);
		return output.ToString();
	}

	/// <summary>Each text is printed, after the one before it.</summary>
	protected static void InOrder(string printed, params string[] texts)
	{
		int at = 0;
		foreach (var text in texts)
		{
			int found = printed.IndexOf(text, at, StringComparison.Ordinal);
			Assert.True(found >= 0, $"'{text}' not printed in order in:\n{printed}");
			at = found + text.Length;
		}
	}
}
