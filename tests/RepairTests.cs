/*
 * Plays scene 4, where each tool, once its targets are cleared, turns on the next step's button.
 * The tools run cloth, hammer, cutter, cleaner, welder, brush, petrol and oil, then next leads to
 * scene 5. The full-run test plays every step. The others start the scene empty, then move targets
 * apart with Spread and turn buttons on with Enable, so that one step can be checked alone. A
 * refused click shows up in the log as "does not respond".
 */
using UnityEngine;
using Xunit;

public class RepairTests : PlayerTest
{
	[Fact]
	public void EachStepOpensTheNextUpToTheWheels()
	{
		var printed = Play(4, string.Join("\n",
			"click hammer", "wait 1", "click cloth", "wait 2",
			"drag kapra cloth_rct1 200", "drag kapra cloth_rct2 200", "drag kapra cloth_rct3 200",
			"click hammer", "wait 2", "drag hatora hatora_rct", "wait 8", "show Car", "show Main_car",
			"click cut", "wait 2", "drag cutter cutter_rct", "wait 8", "drag Mirror cutter_rct", "wait 1",
			"drag cutter cutter_rct1", "wait 8", "drag Mirror2 cutter_rct1", "wait 1",
			"drag cleaner cleaner_rct 200", "show petrol_layer", "wait 4",
			"click weld", "wait 2", "drag welder weld_rct 200", "drag welder weld_rct1 200",
			"click box", "wait 2", "drag brush weld_rct", "wait 6", "drag brush weld_rct1", "wait 6",
			"click petrol_pipe", "wait 2", "click petrol", "wait 11",
			"click engine_oil", "wait 2", "click oil", "wait 12", "click next", "wait 1"));
		InOrder(printed, "hammer does not respond", "sound kapra_s plays", "sound hammer_s plays", "sound hammer_s stops",
			"Car at (0.00, 0.00) scale (0.00, 0.00) alpha 1.00", "Main_car at (0.00, 0.00) scale (1.00, 1.00) alpha 1.00",
			"petrol_layer at (0.00, 0.00) scale (1.00, 1.00) alpha 0.00", "particles spark play",
			"particles petrol_p play", "particles petrol_p stop", "particles oil_p play", "particles oil_p stop",
			"particles taskparticles play", "sound task_s plays", "scene 5");
		// Once the cloth sound has started, no click in the whole run may be refused.
		Assert.DoesNotContain("does not respond", printed.Substring(printed.IndexOf("sound kapra_s")));
	}

	[Fact]
	public void ClothIsDoneOnlyWhenAllThreeSpotsAreClearWhicheverIsLast()
	{
		Play(4, "click cloth\nwait 2");
		Spread("cloth_rct1", "cloth_rct2", "cloth_rct3");
		// A drag to a point away from every spot leaves dust1 fully shown.
		Assert.Contains("dust1 at (0.00, 0.00) scale (1.00, 1.00) alpha 1.00", Then("drag kapra 40 40 20\nshow dust1"));
		// Spots three and one are cleared first, out of order, and hammer must stay locked.
		Assert.Contains("hammer does not respond", Then("drag kapra cloth_rct3 200\ndrag kapra cloth_rct1 200\nclick hammer"));
		// Clearing spot two last unlocks hammer, so completion is checked after every spot and not
		// only after the third.
		Assert.DoesNotContain("does not respond", Then("drag kapra cloth_rct2 200\nclick hammer"));
	}

	[Fact]
	public void CutterAndBrushTakeOnlyTheTargetThatIsDue()
	{
		// Starts the scene with no commands, leaving its buttons and targets as loaded.
		Play(4, "");
		Spread("cutter_rct", "cutter_rct1");
		Enable("cut");
		Then("click cut\nwait 2\ndrag cutter cutter_rct1");
		// The Drag component stays on the cutter, so the out-of-turn target was ignored.
		Assert.NotNull(GameObject.Find("cutter").GetComponent<Drag>());
		Then("drag cutter cutter_rct");
		// The due target ends the drag by removing the component.
		Assert.Null(GameObject.Find("cutter").GetComponent<Drag>());

		Enable("box");
		Then("click box\nwait 2");
		// box hides the second weld mark; shown, it is still not the brush's target yet.
		GameObject.Find("weld_rct1").transform.localScale = new Vector2(1, 1);
		Spread("weld_rct", "weld_rct1");
		Then("drag brush weld_rct1");
		Assert.NotNull(GameObject.Find("brush").GetComponent<Drag>());
		Then("drag brush weld_rct");
		Assert.Null(GameObject.Find("brush").GetComponent<Drag>());
	}

	[Fact]
	public void WelderIsDoneOnlyWhenBothBreaksAreClear()
	{
		// The second pass, as after a replay, comes to the scene with both breaks welded in the first.
		for (int pass = 0; pass < 2; pass++)
		{
			Play(4, "");
			Spread("weld_rct", "weld_rct1");
			Enable("weld");
			// One welded break leaves box locked, and the second unlocks it.
			Assert.Contains("box does not respond", Then("click weld\nwait 2\ndrag welder weld_rct 200\nclick box"));
			Assert.DoesNotContain("does not respond", Then("drag welder weld_rct1 200\nclick box"));
		}
	}

	/// <summary>Sets the targets apart, which all stand at the origin where the scene does not place them.</summary>
	static void Spread(params string[] targets)
	{
		// Targets go 3 units apart along y = -3; three targets land at (0, -3), (3, -3) and (6,
		// -3).
		for (int i = 0; i < targets.Length; i++) GameObject.Find(targets[i]).transform.position = new Vector3(3 * i, -3);
	}

	/// <summary>Turns a step's button on, as the step before it does.</summary>
	static void Enable(string step) => GameObject.Find(step).GetComponent<tk2dButton>().enabled = true;
}
