/*
 * Plays numbered scenes from scripts of waits, drags, clicks and shows, then checks the printed
 * lines for events in order or for events that must be absent; Then carries on the same play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests : PlayerTest
{
	[Fact]
	public void FiremanPutsTheFireOutAndTheTruckTowsTheCarAway()
	{
		var printed = Play(2, "wait 8.3\ndrag man rect1\nwait 3.4\ndrag car2 rect2\nwait 6.5");
		InOrder(printed, "sound takar_s plays", "particles fire play", "sound fire_s plays",
			"particles fire stop", "particles smoke stop", "sound fire_s stops", "scene 1");
	}

	[Fact]
	public void MistakenDropsChangeNothing()
	{
		// Before he can be dragged, then outside rect1: the fire burns on and he goes back.
		var printed = Play(2, "wait 7.5\ndrag man rect1\nwait 1");
		var man = GameObject.Find("man").transform;
		var home = man.position;
		printed += Then("drag man 40 40 5");
		Assert.DoesNotContain("fire stop", printed);
		// x may drift by up to 0.01, while y must come back exactly.
		Assert.InRange(man.position.x, home.x - 0.01f, home.x + 0.01f);
		Assert.Equal(home.y, man.position.y);

		// On the very edge of rect2 (at the origin, one unit wide) is not inside; just within is.
		Then("drag man rect1\nwait 3.4");
		Assert.DoesNotContain("scene 1", Then("drag car2 0.5 0\nwait 6.5"));
		Assert.Contains("scene 1", Then("drag car2 0.49 0\nwait 6.5"));
	}

	[Fact]
	public void LoadingLeadsToTheTruckThenToTheEndThenNowhere()
	{
		// adCount 0 should lead on to scene 3, 1 to scene 9, and 2 to no further scene.
		foreach (var (count, next) in new[] { (0, "scene 3"), (1, "scene 9"), (2, null) })
		{
			GameManager.Instance.adCount = count;
			var printed = Play(1, "wait 6");
			InOrder(printed, "ad: show AdMob interstitial", "ad: initialise AdMob interstitial");
			var scenes = printed.Split('\n').Where(line => line.StartsWith("scene")).ToArray();
			// Only lines starting with scene are kept, so scene 1 comes first with at most one
			// after it.
			Assert.Equal(next == null ? new[] { "scene 1" } : new[] { "scene 1", next }, scenes);
		}
	}

	[Fact]
	public void TruckSceneNextComesOnOnceTheCarIsIn()
	{
		// The first click comes before next is shown, so it gets no response.
		var printed = Play(3, "click next\nwait 4.3\nshow next\nwait 0.2\nshow next\nclick next\nwait 0.1");
		InOrder(printed, "next does not respond", "alpha 0.50", "alpha 1.00", "scene 4");
	}
}
