/*
 * Plays scene 5, where the wheels are drilled and a chosen tyre is pumped up. Each test restarts
 * the scene through Play and reads the printed log. The tests check that steps refuse clicks
 * before their turn, what an overfilled tyre does, and that choices t4 and t6 swap rims and tyres.
 */
using Xunit;

public class PumpTests : PlayerTest
{
	[Fact]
	public void DrilledWheelsGetTheChosenTyrePumpedUpToTheFirstZone()
	{
		var printed = Play(5, string.Join("\n",
			"press air_pump1", "click Gas", "wait 1", "click drill", "wait 2",
			"drag driller drill_rct1", "wait 8", "show tyr11", "drag driller drill_rct2", "wait 10", "show tyr22",
			"click next", "click t3", "click t1", "wait 2", "click Gas", "wait 3", "press air_pump1", "wait 3", "release air_pump1",
			"show tire3", "show rim3", "wait 4", "click next", "wait 0.1"));
		// The opening pump press and Gas click come before their turn and must be refused. The
		// text "tyr11 at (0.00, -" is only a prefix, so any negative y passes.
		InOrder(printed, "air_pump1 does not respond", "Gas does not respond",
			"sound screw_s plays", "sound screw_s stops", "tyr11 at (0.00, -",
			"sound screw_s plays", "sound screw_s stops", "tyr22 at (0.00, -", "next does not respond", "t1 does not respond",
			"tire3 at (0.00, 0.00) scale (1.00, 1.00)", "rim3 at (0.00, 0.00) scale (0.00, 0.00)",
			"particles taskparticles play", "sound task_s plays", "scene 6");
	}

	[Fact]
	public void OverfilledTyreBurstsAndBackStartsTheSceneOver()
	{
		// Held past the first zone, the pump shows not_sign at alpha 1.00, then 0.00 a quarter
		// second later, before the blast.
		var printed = Play(5, "click t3\nwait 2\nclick Gas\nwait 3\npress air_pump1\nwait 4.4\nshow not_sign\nwait 0.25\nshow not_sign\nwait 5.5\nshow rim3\nshow tire3\nshow air_pump1\nwait 3");
		InOrder(printed, "not_sign at (0.00, 0.00) scale (1.00, 1.00) alpha 1.00", "not_sign at (0.00, 0.00) scale (1.00, 1.00) alpha 0.00",
			"particles blast1 play", "particles blast2 play", "sound break_s plays",
			"rim3 at (0.00, 0.00) scale (1.00, 1.00)", "tire3 at (0.00, 0.00) scale (0.00, 0.00)", "air_pump1 not found");
		Assert.True(collision.inflated);
		// Raised by hand so the next check can show that back clears this flag as well as
		// inflated.
		air_script.up = true;
		InOrder(Then("release air_pump1\nclick back\nwait 0.1"), "scene 5", "aho");
		Assert.False(collision.inflated);
		Assert.False(air_script.up);
	}

	[Fact]
	public void TyreChoicesFourAndSixUseEachOthersRimsAndTyres()
	{
		// Each tuple holds the choice, the rim it shows, the rim that must be absent and the tyre
		// that appears once pumped. For example, t4 gives rim6 and tire6.
		foreach (var (choice, rim, other, tire) in new[] { ("t4", "rim6", "rim4", "tire6"), ("t6", "rim4", "rim6", "tire4") })
		{
			var printed = Play(5, $"click {choice}\nwait 2\nshow {rim}\nshow {other}\nclick Gas\nwait 3\npress air_pump1\nwait 2.5\nshow {tire}\nshow {rim}");
			InOrder(printed, $"{rim} at (0.00, 0.00) scale (1.00, 1.00)", $"{other} not found",
				$"{tire} at (0.00, 0.00) scale (1.00, 1.00)", $"{rim} at (0.00, 0.00) scale (0.00, 0.00)");
		}
	}
}
