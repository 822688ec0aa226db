/*
 * Reacts to 2D trigger contacts by tag and drives a tyre-inflation outcome through scene objects
 * found by name. A "collider1" contact marks the tyre inflated and, after a short delay, swaps the
 * selected tyre set (chosen by air_pump.tyres) from bare rim to full tyre. A "collider2" contact
 * shows a warning sign, and either path starts the celebrate sequence when air_script.up is set,
 * ending with the "next" button enabled. A "collider3" contact runs destroy_tyr, which reverses
 * the swap, plays burst effects and enables the "back" button. The static inflated flag and
 * air_script.up persist across scenes, so Awake and back() reset them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class collision : MonoBehaviour
{
    /// <summary>
    /// Set true on a "collider1" contact; cleared in Awake, Start and back().
    /// </summary>
    public bool col1;
    /// <summary>
    /// Set true on a "collider2" contact; cleared in Awake, Start and back().
    /// </summary>
    public bool col2;
    /// <summary>
    /// Static, so it survives scene loads on its own; besides Awake and back(), end's replay and
    /// home also clear it.
    /// </summary>
    public static bool inflated;

    /// <summary>
    /// Awake clears the shared static flags before this object's Start runs, so a value left over
    /// from an earlier scene does not leak into this one.
    /// </summary>
    void Awake()
    {
        Debug.Log("aho");

        air_script.up = false;
        inflated = false;
        col1 = false;
        col2 = false;
    }

    // Use this for initialization
    void Start()
    {
        col1 = false;
        col2 = false;
    }

    /// <summary>
    /// Success sequence: removes the pump, hides its indicator, slides "gas_pump" to (7, -1.66)
    /// over 1 s, then shrinks "gas_meter" to zero in 0.2 s, plays the effects, and 2.5 s later
    /// makes "next" fully opaque and enables its button. Each wait matches the preceding tween's
    /// time, so every step starts as the previous one finishes.
    /// </summary>
    public IEnumerator celebrate()
    {
        Debug.Log("good1");

        Destroy(GameObject.Find("air_pump1"));
        GameObject.Find("ind_pump").transform.localScale = new Vector2(0,0);

        iTween.MoveTo(GameObject.Find("gas_pump"), iTween.Hash("x", 7f, "y", -1.66f, "time",1f,"easetype",iTween.EaseType.linear));
        yield return new WaitForSeconds(1);
        iTween.ScaleTo(GameObject.Find("gas_meter"), iTween.Hash("x", 0f, "y", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.2f);
        celebrations();
        yield return new WaitForSeconds(2.5f);
        Debug.Log("good");
        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1, 1,1, 1);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }
    void celebrations()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();

    }

	/// <summary>
	/// Loads scene index 6 in build order.
	/// </summary>
	void next()
	{
        SceneManager.LoadScene(6); 
    }


    /// <summary>
    /// The tags are checked with separate ifs, so the handler reacts to whichever tag the entering
    /// collider carries.
    /// </summary>
    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.gameObject.tag == "collider1")
        {
            inflated = true;
            col1 = true;
            // wait() only starts the action coroutine, whose sprite swap happens 0.1 s later; the
            // check below runs immediately without waiting for it.
            wait();
            // col1 was set just above, so the outcome here depends only on air_script.up.
            if (air_script.up ==true && col1 == true)
            {
                StartCoroutine("celebrate");
            }

            
        }
        if (target.gameObject.tag == "collider2")
        {
            col2 = true;
            // Scale 1 makes the sign visible, and a new BlinkEffect component is added on every
            // "collider2" contact.
            GameObject.Find("not_sign").transform.localScale = new Vector2(1, 1);
            GameObject.Find("not_sign").AddComponent<BlinkEffect>();
            // col2 was set just above, so only air_script.up decides between celebrating and
            // hiding the sign.
            if (air_script.up == true && col2==true)
            {
                StartCoroutine("celebrate");
                // Stops the needle's running iTween, leaving it at its current position.
                iTween.Stop(GameObject.Find("meter_needle"));
            }
                 
             else

            {
                // On this path the sign stays visible for 3 s before waits() scales it back to
                // zero.
                Invoke("waits", 3);
            }
        }
        if (target.gameObject.tag == "collider3")
        {

            StartCoroutine("destroy_tyr");

        }




    }
    /// <summary>
    /// Hides the warning sign by scaling it to zero.
    /// </summary>
    void waits()
    {
        GameObject.Find("not_sign").transform.localScale = new Vector2(0, 0);

    }
    /// <summary>
    /// Burst sequence: after 0.1 s it undoes action's swap for the current set, showing rims and
    /// rubber and hiding both tyre halves. Index and sprite names do not line up evenly, e.g. tyres
    /// 4 uses the "6" sprites and tyres 6 the "4" ones. It then plays both blasts, stops the
    /// needle, removes the pump, plays the break sound and pops "crack" to full size in 0.05 s.
    /// After 2 s it hides the crack, and 0.5 s later it shows and enables "back".
    /// </summary>
    IEnumerator destroy_tyr()
    {
        yield return new WaitForSeconds(0.1f);
        // A tyres value outside 1 to 6 matches no branch, so no sprites change, but the rest of
        // the sequence still runs.
        if (air_pump.tyres==1)
        {
            GameObject.Find("rim1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim11").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire11").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 2)
        {
            GameObject.Find("rim2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim22").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire22").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 3)
        {
            GameObject.Find("rim3").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim33").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire3").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire33").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 4)
        {
            GameObject.Find("rim6").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim66").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire6").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire66").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 5)
        {
            GameObject.Find("rim5").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim55").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire5").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire55").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 6)
        {
            GameObject.Find("rim4").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim44").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rubber2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire4").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire44").transform.localScale = new Vector2(0, 0);

        }
        GameObject.Find("blast1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("blast2").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.1f);
        iTween.Stop(GameObject.Find("meter_needle"));
        GameObject.Find("not_sign").transform.localScale = new Vector2(0, 0);
        Destroy(GameObject.Find("air_pump1"));
        GameObject.Find("air_pump1").GetComponent<air_script>().enabled = false;
        GameObject.Find("break_s").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("crack"), iTween.Hash("x", 1f, "y", 1f, "time", 0.05f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2);
        GameObject.Find("crack").transform.localScale = new Vector2(0, 0);
        GameObject.Find("ind_pump").transform.localScale = new Vector2(0, 0);

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("back").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("back").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Clears the same flags as Awake, then reloads scene index 5.
    /// </summary>
    void back()
	{
        air_script.up = false;
        inflated = false;
        col1 = false;
        col2 = false;
        SceneManager.LoadScene(5);
    }
    /// <summary>
    /// Starts action by name as a coroutine so that its 0.1 s delay can run.
    /// </summary>
    void wait()
    {
        StartCoroutine("action");
    }
    /// <summary>
    /// After 0.1 s, scales the selected set's rubber and rim pieces to zero and both tyre halves to
    /// one. It uses the same index-to-name mapping as destroy_tyr, so for every index from 1 to 6
    /// the two methods set exactly opposite scales on the same six objects.
    /// </summary>
    IEnumerator action()
    {
        yield return new WaitForSeconds(0.1f);
        if (air_pump.tyres == 1)
        {


            GameObject.Find("rubber1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rubber2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire11").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim1").transform.localScale = new Vector2(0,0);
            GameObject.Find("rim11").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 2)
        {
            GameObject.Find("rubber1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rubber2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire22").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rim22").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 3)
        {
            GameObject.Find("rubber1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rubber2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire3").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire33").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim3").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rim33").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 4)
        {
            GameObject.Find("rubber1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rubber2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire6").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire66").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim6").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rim66").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 5)
        {
            GameObject.Find("rubber1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rubber2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire5").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire55").transform.localScale = new Vector2(1, 1);
            GameObject.Find("rim5").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rim55").transform.localScale = new Vector2(0, 0);

        }
        if (air_pump.tyres == 6)
        {
            GameObject.Find("rubber1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rubber2").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rim4").transform.localScale = new Vector2(0, 0);
            GameObject.Find("rim44").transform.localScale = new Vector2(0, 0);
            GameObject.Find("tire4").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire44").transform.localScale = new Vector2(1, 1);

        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
