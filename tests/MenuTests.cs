/*
 * Drives scene 0 through rate and play, and checks the sound order, where the logo settles, that a
 * store URL opens and the switch to scene 2.
 */
using Xunit;

public class MenuTests : PlayerTest
{
	[Fact]
	public void IntroComesInRateOpensTheStoreAndPlayGoesToTheStory()
	{
		var printed = Play(0, "wait 4\nshow logo\nclick rate\nclick play\nwait 1");
		InOrder(printed, "scene 0", "sound logo_s plays", "sound play_s plays", "sound car_s plays", "sound car_s stops",
			"logo at (0.00, 1.70) scale (1.00, 1.00) alpha 1.00");
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=", printed);
		// Carriage returns are stripped so the ending check holds whichever newline Console
		// writes.
		Assert.EndsWith("scene 2\n", printed.Replace("\r", ""));
	}
}
