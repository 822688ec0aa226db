/*
 * Plays the wash scene 7, the end scene 9 and the lift scenes 6 and 8. Where a scene reads state
 * carried in statics, the tests set it beforehand. The checks are that each washing tool follows
 * the one before, that home and replay clear what earlier scenes left, and that next stays refused
 * until the car is up.
 */
using UnityEngine;
using Xunit;

public class WashAndEndTests : PlayerTest
{
	[Fact]
	public void DusterPipeAndClothWashTheCar()
	{
		// With tyres at 4, scene 7 shows tire6 and not tire4.
		air_pump.tyres = 4;
		var printed = Play(7, string.Join("\n",
			"wait 0.1", "show tire6", "show tire4", "press pipe", "wait 2", "drag duster rct 200", "show bubble_layer",
			"press pipe", "wait 4", "release pipe", "show water_layer", "press pipe", "release pipe", "show pipe", "wait 2",
			"drag kapra1 rct 250", "show water_layer", "wait 4", "click next", "wait 0.1"));
		// The first pipe press, before the duster pass, must be refused.
		InOrder(printed, "tire6 at", "tire4 not found", "pipe does not respond",
			"particles bubbles play", "sound duster_s plays", "bubble_layer at (0.00, 0.00) scale (1.00, 1.00) alpha 1.00",
			"sound water_s plays", "water_layer at (0.00, 0.00) scale (1.00, 1.00) alpha 1.20", "pipe at (0.00, 0.00) scale (0.00, 0.00)",
			"water_layer at (0.00, 0.00) scale (1.00, 1.00) alpha 0.00", "particles taskparticles play", "sound task_s plays", "scene 8");
	}

	[Fact]
	public void EndShowsTheTyresAndHomeOrReplayClearsWhatItCarried()
	{
		foreach (var (button, scene) in new[] { ("home", "scene 0"), ("replay", "scene 2") })
		{
			// These are set again on every pass, since the previous pass's button clears them.
			air_pump.tyres = 6;
			collision.inflated = true;
			air_script.up = true;
			var printed = Play(9, $"wait 0.1\nshow tire4\nshow tire6\nclick {button}\nwait 0.1");
			InOrder(printed, "ad: show Chartboost interstitial", "tire4 at (0.00, 0.00) scale (1.00, 1.00)", "tire6 not found", scene);
			Assert.False(collision.inflated);
			Assert.False(air_script.up);
			Assert.Null(GameObject.FindActive("cars"));
			Assert.Null(GameObject.FindActive("tires"));
			Assert.False(GameManager.Instance.carCondition);
		}
	}

	[Fact]
	public void LiftScenesTurnNextOnOnceTheCarIsUp()
	{
		// Next is refused at once and again 6.4 s later, then accepted after a further 0.2 s.
		foreach (var (scene, next) in new[] { (6, "scene 7"), (8, "scene 1") })
			InOrder(Play(scene, "click next\nwait 6.4\nclick next\nwait 0.2\nclick next\nwait 0.1"), "next does not respond", "next does not respond", next);
	}
}
