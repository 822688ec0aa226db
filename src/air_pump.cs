/*
 * Runs a step-by-step tyre scene. Start arms the drill button. drill brings in a draggable
 * driller, and the first two driller calls unscrew tyr11 and then tyr22 by giving each a
 * Rigidbody2D. After that the driller leaves and the design board slides in. Picking one of t1–t6
 * stores the choice in tyres and shows that rim pair plus both rubbers. t_action then sends the
 * board away and enables Gas, and gas_action brings in the pump and meter. Each control is enabled
 * only after the previous coroutine's waits, and every object is looked up by name on each use.
 */
using UnityEngine;
using System.Collections;

public class air_pump : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared with other scripts and survives scene loads: 0 at first, 1 once the
	/// driller is draggable, 2 after tyr11 is freed.
	/// </summary>
	public static int drillerStage=0;
	/// <summary>
	/// Design number 1–6 written by t1–t6.
	/// </summary>
	public static int tyres;
	public bool isdown;
	public GameObject pump;

	/// <summary>
	/// Counts driller calls; only the first and second do anything, later calls fall through both
	/// checks.
	/// </summary>
	private int drillerCount=0;

	// Use this for initialization
	void Start () {

		// Kept inactive until gas_action turns it on.
		pump.SetActive (false);
		isdown = false;
		// Hint effect plus an enabled button make drill the first available action.
		GameObject.Find("drill").AddComponent<ArrowEffect>();
		GameObject.Find ("drill").GetComponent<tk2dButton> ().enabled = true;

	}
	void drill()
	{
		// Disabling the button here makes drill run once per scene.
		GameObject.Find ("drill").GetComponent<tk2dButton> ().enabled = false;

		iTween.Pause (GameObject.Find("drill"));
		GameObject.Find ("come_s").GetComponent<AudioSource> ().Play ();
		
		// The 0.5 s delay lets the come_s sound start before the driller moves.
		iTween.MoveTo (GameObject.Find ("driller"), iTween.Hash ("x", 3.79f, "y", 1.39f,"time",0.8f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		// Drag and ScaleBtnEffect make the driller usable; driller strips them back off before
		// each action.
		GameObject.Find ("driller").AddComponent <Drag> ();
		GameObject.Find ("driller").AddComponent <ScaleBtnEffect> ();
		drillerStage = 1;
	}

	public void driller()
	{
		drillerCount++;
		if (drillerCount == 1) 
		{
			StartCoroutine ("drill_action1");


			// Removing the pulse and its iTween leaves only the coroutine's tweens acting on the
			// driller.
			Destroy (GameObject.Find ("driller").GetComponent<ScaleBtnEffect> ());
			Destroy (GameObject.Find ("driller").GetComponent <iTween>());
		}

		if (drillerCount == 2) 
		{
			StartCoroutine ("drill_action2");
			Destroy (GameObject.Find ("driller").GetComponent<ScaleBtnEffect> ());
			Destroy (GameObject.Find ("driller").GetComponent <iTween>());
		}
	}
	IEnumerator drill_action1()
	{
		yield return new WaitForSeconds(0.1f);

		// Timeline: 0.1 s, move 0.8 s inside a 1 s wait, 5 s of shaking, 0.2 s, tyre drops, 0.5 s,
		// then the driller is draggable again, about 6.8 s in all.
		iTween.MoveTo (GameObject.Find ("driller"), iTween.Hash ("x", 3.03f, "y", -1.23f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack));
		 
		yield return new WaitForSeconds(1f);
		GameObject.Find ("screw_s").GetComponent<AudioSource> ().Play ();

		// A pingPong rotation to -15 degrees every 0.06 s makes the driller shake while screw_s
		// plays.
		iTween.RotateTo(GameObject.Find("driller"), iTween.Hash("z", -15f, "time",0.06f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		yield return new WaitForSeconds(5f);
		GameObject.Find ("screw_s").GetComponent<AudioSource> ().Stop ();
		iTween.Stop (GameObject.Find("driller"));

		// Destroying the component clears the looping rotation so later tweens start fresh.
		Destroy (GameObject.Find ("driller").GetComponent <iTween>());
		yield return new WaitForSeconds(0.2f);

		// Adding a Rigidbody2D hands tyr11 to the physics engine, so gravity drops it.
		GameObject.Find ("tyr11").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds(0.5f);
		// Without these the driller could not be dragged to the second tyre.
		GameObject.Find ("driller").AddComponent<Drag> ();
		GameObject.Find ("driller").AddComponent <ScaleBtnEffect> ();
		drillerStage = 2;

	}

	IEnumerator drill_action2()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (GameObject.Find ("driller"), iTween.Hash ("x", -1.93f, "y", -1.23f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack));

		yield return new WaitForSeconds(1f);
		GameObject.Find ("screw_s").GetComponent<AudioSource> ().Play ();

		// Unlike drill_action1, the iTween here is paused at the end rather than destroyed, so it
		// is resumed first.
		iTween.Resume (GameObject.Find ("driller"));

		iTween.RotateTo(GameObject.Find("driller"), iTween.Hash("z", -20f, "time",0.06f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		yield return new WaitForSeconds(5f);
        GameObject.Find ("screw_s").GetComponent<AudioSource> ().Stop ();
		iTween.Pause(GameObject.Find("driller"));
		yield return new WaitForSeconds(0.2f);

		// Same physics drop as tyr11.
		GameObject.Find ("tyr22").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds(0.5f);
		// easeInBack pulls back slightly before moving the driller out to x=7.
		iTween.MoveTo (GameObject.Find ("driller"), iTween.Hash ("x", 7f, "y", -1.23f, "time", 0.8f, "easetype", iTween.EaseType.easeInBack));

		yield return new WaitForSeconds(1f);
		// The board reaches the origin one second after the driller starts leaving.
		iTween.MoveTo (GameObject.Find ("board"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));

		yield return new WaitForSeconds(1f);

		// Design buttons get their effect only once the board has finished its 1 s move.
		GameObject.Find ("t1").AddComponent <ButtonEffect> ();
		GameObject.Find ("t2").AddComponent <ButtonEffect> ();
		GameObject.Find ("t3").AddComponent <ButtonEffect> ();
		GameObject.Find ("t4").AddComponent <ButtonEffect> ();
		GameObject.Find ("t5").AddComponent <ButtonEffect> ();
		GameObject.Find ("t6").AddComponent <ButtonEffect> ();

	}

	void t1()
	{
		// Each t method differs only in the number stored and the rim pair shown.
		tyres = 1;

		iTween.Pause( GameObject.Find("t1"));

		StartCoroutine("t_action");

		// Scale 1 brings the chosen rims and both rubbers to full size; t4 uses rim6/rim66 and t6
		// uses rim4/rim44.
		GameObject.Find ("rim1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rim11").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber2").transform.localScale = new Vector2 (1f, 1f);
		// 1500 degrees in 0.5 s is about four full turns of the pressed button.
		iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", 1500f, "time",0.5f, "easetype", iTween.EaseType.linear));
	}
	void t2()
	{
		tyres = 2;

		iTween.Pause( GameObject.Find("t2"));

		StartCoroutine("t_action");

		GameObject.Find ("rim2").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rim22").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber2").transform.localScale = new Vector2 (1f, 1f);
		iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", 1500f, "time",0.5f, "easetype", iTween.EaseType.linear));
	}
	void t3()
	{
		tyres = 3;

		iTween.Pause( GameObject.Find("t3"));

		StartCoroutine("t_action");

		GameObject.Find ("rim3").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rim33").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber2").transform.localScale = new Vector2 (1f, 1f);
		iTween.RotateTo(GameObject.Find("t3"), iTween.Hash("z", 1500f, "time",0.5f, "easetype", iTween.EaseType.linear));
	}
	void t4()
	{
		tyres = 4;

		iTween.Pause( GameObject.Find("t4"));

        StartCoroutine("t_action");

		GameObject.Find ("rim6").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rim66").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber2").transform.localScale = new Vector2 (1f, 1f);
		iTween.RotateTo(GameObject.Find("t4"), iTween.Hash("z", 1500f, "time",0.5f, "easetype", iTween.EaseType.linear));
	}
	void t5()
	{
		tyres = 5;

		iTween.Pause( GameObject.Find("t5"));

		StartCoroutine("t_action");

		GameObject.Find ("rim5").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rim55").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber2").transform.localScale = new Vector2 (1f, 1f);
		iTween.RotateTo(GameObject.Find("t5"), iTween.Hash("z", 1500f, "time",0.5f, "easetype", iTween.EaseType.linear));
	}
	void t6()
	{
		tyres = 6;

		iTween.Pause( GameObject.Find("t6"));

		StartCoroutine("t_action");

		GameObject.Find ("rim4").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rim44").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("rubber2").transform.localScale = new Vector2 (1f, 1f);
		iTween.RotateTo(GameObject.Find("t6"), iTween.Hash("z", 1500f, "time",0.5f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// The design buttons go off at once, so one design is chosen; the board leaves, then the Gas
	/// button wakes; it stays disabled until then.
	/// </summary>
	IEnumerator t_action()
	{
		for (int i = 1; i <= 6; i++)
			GameObject.Find ("t" + i).GetComponent<tk2dButton> ().enabled = false;
		// This 0.5 s wait matches the button's 0.5 s spin, so the board leaves after the spin
		// ends.
		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("board"), iTween.Hash("y",-6.5f, "time", 2f, "easetype",iTween.EaseType.easeInOutBack));

		// Gas wakes one second into the board's two-second exit.
		yield return new WaitForSeconds(1f);
		GameObject.Find ("Gas").AddComponent <ScaleBtnEffect> ();
		GameObject.Find ("Gas").GetComponent<tk2dButton> ().enabled = true;
	}

	void gas()
	{
		// Disabling first stops repeated presses from starting gas_action twice.
		GameObject.Find ("Gas").GetComponent<tk2dButton> ().enabled = false;
		iTween.Pause (GameObject.Find ("Gas"));
		StartCoroutine ("gas_action");
	
	}

	IEnumerator gas_action()
	{
		yield return new WaitForSeconds(0.1f);

		// Only x is given, so the pump keeps its current y.
		iTween.MoveTo (GameObject.Find ("gas_pump"), iTween.Hash ("x", 0.174f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));

		yield return new WaitForSeconds(1f);
		pump.SetActive (true);

		iTween.ScaleTo (GameObject.Find ("gas_meter"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBack));
        
		// 1.3 s outlasts the 1.2 s scale, so the collider is set after the meter is full size.
		yield return new WaitForSeconds(1.3f);

		// The needle collider gets its working size and position only now.
		GameObject.Find ("needle_collider").GetComponent<BoxCollider2D> ().size = new Vector2 (1f, 0.1f);

		GameObject.Find ("needle_collider").transform.localPosition = new Vector2 (0.83f, -0.52f);
		yield return new WaitForSeconds(0.1f);

		// Showing ind_pump is the last step of the setup.
		GameObject.Find ("ind_pump").transform.localScale = new Vector2 (1f, 1f);


	}

	// Update is called once per frame
	void Update () {
	
	}
}
