/*
 * Runs a scripted car-repair sequence as a chain of stages, each of which animates tools and parts
 * with iTween, plays sounds and then unlocks the next object by enabling its tk2dButton or adding
 * Drag and effect components to it. Every object is looked up by name with GameObject.Find at each
 * use, so renaming a scene object breaks the stage that uses it. Timed stages run as coroutines
 * started by string name, and their WaitForSeconds pauses are sized to cover the tween they
 * follow. The chain ends by showing and enabling the next button, whose handler loads build index
 * 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class repairing : MonoBehaviour
{
    void Start()
    {


        kapra1 = false;
        kapra2 = false;
        kapra3 = false;
        weld1 = false;
        weld2 = false;

        // The bar drops into place with a bounce over 1 second, independent of the repair chain.
        iTween.MoveTo(GameObject.Find("bar"), iTween.Hash("x", -4.165f, "y", 0.081f, "time",1f, "easetype",iTween.EaseType.easeOutBounce));

        GameObject.Find("come_s").GetComponent<AudioSource>().Play();
        GameObject.Find("cloth").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cloth").AddComponent<ButtonEffect>();

        // Grows petrol_layer to full scale over 35 seconds at a constant rate; nothing in this
        // class waits for or reacts to the end of this tween.
        iTween.ScaleTo(GameObject.Find("petrol_layer"), iTween.Hash("x", 1f, "y", 1f, "time", 35f, "easetype", iTween.EaseType.linear));
    }

    void cloth()
    {
        // The button is disabled before anything else so that a second press cannot start the same
        // stage again; the weld, box, petrol_pipe, petrol, engine_oil and oil handlers follow the
        // same pattern.
        GameObject.Find("cloth").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("come_s").GetComponent<AudioSource>().Play();
        iTween.Pause(GameObject.Find("cloth"));

        // (3.79, 1.39) is the spot every tool moves to when it enters, here after a 0.5 second
        // delay.
        iTween.MoveTo(GameObject.Find("kapra"), iTween.Hash("x", 3.79f, "y", 1.39f, "time",0.8f,"delay",0.5f, "easetype", iTween.EaseType.easeOutBounce));

        GameObject.Find("kapra").AddComponent<Drag>();
        GameObject.Find("kapra").AddComponent<ButtonEffect>();

        
    }

    /// <summary>
    /// Static, so these flags keep their values across scene reloads; Start resets the kapra and
    /// weld flags.
    /// </summary>
    public static bool kapra1 = false;
    public static bool kapra2;
    public static bool kapra3;
    public static bool weld1;
    public static bool weld2;

    public void kapraaction()
    {
      
        // Sends kapra out to x = 7 after 0.3 seconds and unlocks the hammer button at once,
        // without waiting for the move to end.
        iTween.MoveTo(GameObject.Find("kapra"), iTween.Hash("x", 7f, "y", 1.39f, "time", 1f,"delay",0.3f, "easetype", iTween.EaseType.easeInBack));


        GameObject.Find("hammer").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hammer").AddComponent<ButtonEffect>();
    }

    void hammer()
    {
        GameObject.Find("hammer").GetComponent<tk2dButton>().enabled = false;


        GameObject.Find("come_s").GetComponent<AudioSource>().Play();
        iTween.Pause(GameObject.Find("hammer"));

        iTween.MoveTo(GameObject.Find("hatora"), iTween.Hash("x", 3.79f, "y", 1.39f, "time", 0.8f,"delay",0.5f, "easetype", iTween.EaseType.easeOutBounce));
        GameObject.Find("hatora").AddComponent<Drag>();
        GameObject.Find("hatora").AddComponent<ScaleBtnEffect>();
    }

    public void hatora()
    {
        StartCoroutine("hatora_action");
    }

    /// <summary>
    /// The 0.7 second wait covers the 0.6 second move into place, so hammering starts only after
    /// hatora arrives.
    /// </summary>
    IEnumerator hatora_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("hatora"), iTween.Hash("x", 4.2f, "y", 0.24f, "time", 0.6f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.7f);
        // For 6 seconds Car stretches to 1.1 on x while a ping-pong shake and a ping-pong rotation
        // of hatora loop; the looping tweens never end on their own, so the Pause calls after the
        // wait are what stop them.
        iTween.ScaleTo(GameObject.Find("Car"), iTween.Hash("x", 1.1f, "time", 6f, "easetype", iTween.EaseType.linear));
        iTween.ShakeScale(GameObject.Find("Car"), iTween.Hash("x", 0.002f, "y", 0.002f,"time", 0.15f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("hammer_s").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("hatora"), iTween.Hash("z", 25f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(6f);
        iTween.Pause(GameObject.Find("Car"));
        GameObject.Find("hammer_s").GetComponent<AudioSource>().Stop();
        // Assigning a Vector2 to localScale sets z to 0; Main_car is shown at full size and Car is
        // hidden by zero scale, swapping one sprite for the other.
        GameObject.Find("Main_car").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("Car").transform.localScale = new Vector2(0f, 0f);
        // Pausing hatora first stops its looping rotation, which would otherwise keep running
        // while it moves out to x = 6.5.
        iTween.Pause(GameObject.Find("hatora"));
        iTween.MoveTo(GameObject.Find("hatora"), iTween.Hash("x", 6.5f, "y", 0.24f, "time", 0.6f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("cut").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cut").AddComponent<ScaleBtnEffect>();
    }

    void cut()
    {
        GameObject.Find("cut").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("come_s").GetComponent<AudioSource>().Play();
        iTween.Pause(GameObject.Find("cut"));

        iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", 3.79f, "y", 1.39f, "time", 0.8f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        GameObject.Find("cutter").AddComponent<Drag>();
        GameObject.Find("cutter").AddComponent<ScaleBtnEffect>();
        // cutterStage is static so other scripts can see which cut stage is active: 1 while the
        // first mirror is cut, 2 after it has been placed.
        cutterStage = 1;
    }

    public static int cutterStage;

    /// <summary>
    /// Instance field, unlike the static cutterStage, and counts every call to cutter.
    /// </summary>
    int cutterCount;
    
    public void cutter()
    {
        // The first call cuts the first mirror and the second call cuts the second one; any later
        // call does nothing, and cutterCount is never reset.
        cutterCount++;

        if (cutterCount == 1) {
            StartCoroutine("cutter_action");
        }

        if (cutterCount == 2) {
            StartCoroutine("cutter_action2");
        }
    }

    /// <summary>
    /// The cutter follows the path named cutter_path for 5 seconds; the 5 second wait lets the
    /// whole path finish before mirror_crack1 gets a Rigidbody2D, which puts it under physics so it
    /// falls.
    /// </summary>
    IEnumerator cutter_action()
    {
        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("path", iTweenPath.GetPath("cutter_path"), "time", 5f, "easetype", iTween.EaseType.linear));
        
        yield return new WaitForSeconds(5f);

        GameObject.Find("mirror_crack1").AddComponent<Rigidbody2D>();
        iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", 3.79f, "y", -0.11f, "time", 0.8f, "easetype", iTween.EaseType.easeInBack));


        yield return new WaitForSeconds(1f);

        // Brings Mirror to the work spot; it becomes draggable only after another second, once its
        // 1 second move has ended.
        iTween.MoveTo(GameObject.Find("Mirror"), iTween.Hash("x", 3.79f, "y", 1.39f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(1f);

        GameObject.Find("Mirror").AddComponent<Drag>();
        GameObject.Find("Mirror").AddComponent<ArrowEffect>();

    }
    IEnumerator cutter_action2()
    {
        yield return new WaitForSeconds(0.1f);

        // Same shape as cutter_action but on cutter_path1, dropping white_cover and bringing in
        // Mirror2, and the cutter leaves to x = 6.5 instead of waiting below.
        iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("path", iTweenPath.GetPath("cutter_path1"), "time", 5f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(5f);

        GameObject.Find("white_cover").AddComponent<Rigidbody2D>();
        
        iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", 6.5f, "y", 1.39f, "time", 0.8f, "easetype", iTween.EaseType.easeInBack));






        yield return new WaitForSeconds(1f);

        iTween.MoveTo(GameObject.Find("Mirror2"), iTween.Hash("x", 3.79f, "y", 1.39f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(1f);

        GameObject.Find("Mirror2").AddComponent<Drag>();
        GameObject.Find("Mirror2").AddComponent<ArrowEffect>();

    }
    public void Mirror()
    {
        // Places the first mirror at (0.5, 0.94); sortingOrder 5 draws it above renderers with a
        // lower order in its sorting layer.
        iTween.MoveTo(GameObject.Find("Mirror"), iTween.Hash("x",0.5f ,"y", 0.94f, "time",0.5f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Mirror").GetComponent<Renderer>().sortingOrder = 5;
        // Adds Drag to the cutter again and resumes its tweens so the second cut can start;
        // cutterStage 2 marks that the first mirror is in place.
        GameObject.Find("cutter").AddComponent<Drag>();
        iTween.Resume(GameObject.Find("cutter"));
        cutterStage = 2;
    }

    public void Mirror2()
    {
        // Places Mirror2 at (2.12, 1.05) and hands control to the cleaner.
        iTween.MoveTo(GameObject.Find("Mirror2"), iTween.Hash("x",2.12f, "y", 1.05f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Mirror2").GetComponent<Renderer>().sortingOrder = 5;
        GameObject.Find("cleaner").AddComponent<Drag>();
        GameObject.Find("cleaner").AddComponent<ButtonEffect>();
        
    }

    public void cleaner()
    {
        // The petrol_drop particles stop as soon as cleaning begins, before the cleaner has moved.
        GameObject.Find("petrol_drop").GetComponent<ParticleSystem>().Stop();
        StartCoroutine("cleaner_action");
    }

    IEnumerator cleaner_action()
    {
        yield return new WaitForSeconds(0.1f);
        // With islocal set, these coordinates are relative to the cleaner's parent, not world
        // positions.
        iTween.MoveTo(GameObject.Find("cleaner"), iTween.Hash("x",0.0455f , "y", 0.0501f, "time", 1f, "islocal",true, "easetype", iTween.EaseType.easeInOutBack));

        yield return new WaitForSeconds(1f);
        // Hammer shrinks to zero, then a second later the weld button slides into local (0,
        // 0.8344); box and engine_oil later use almost the same slot.
        iTween.ScaleTo(GameObject.Find("hammer"), iTween.Hash("x", 0f, "y", 0f ,"time", 1f, "easetype", iTween.EaseType.easeInBack));
       
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("weld"), iTween.Hash("x", 0f, "y", 0.8344f, "time", 1f, "islocal",true,"easetype", iTween.EaseType.easeOutBack));

        yield return new WaitForSeconds(1f);
        GameObject.Find("weld").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("weld").AddComponent<ArrowEffect>();

    }

    void weld()
    {
        GameObject.Find("weld").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("come_s").GetComponent<AudioSource>().Play();
        iTween.Pause(GameObject.Find("weld"));

        iTween.MoveTo(GameObject.Find("welder"), iTween.Hash("x", 3.79f, "y", 1.39f, "time", 0.8f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        GameObject.Find("welder").AddComponent<Drag>();
        GameObject.Find("welder").AddComponent<ScaleBtnEffect>();
    }
    public void welder()
    {
        // Welder leaves after 0.5 seconds, weld shrinks over the same window, and box slides into
        // the slot after 1 second.
        iTween.MoveTo(GameObject.Find("welder"), iTween.Hash("x", 7f, "y", 1.39f, "time", 0.8f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack));
        
        iTween.MoveTo(GameObject.Find("box"), iTween.Hash("x", -0.1f, "y", 0.8344f, "time", 1f, "delay", 1f, "islocal",true,"easetype", iTween.EaseType.easeOutBack));


        iTween.ScaleTo(GameObject.Find("weld"), iTween.Hash("x", 0f, "y", 0f, "time",0.5f,"delay",0.5f, "easetype", iTween.EaseType.easeInBack));

        // Box's button is enabled at once, before its delayed move into the slot has begun.
        GameObject.Find("box").AddComponent<ButtonEffect>();
        GameObject.Find("box").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Set to 1 when the brush arrives and to 2 after the first paste stroke.
    /// </summary>
    public static int brushStage;


    void box()
    {
        GameObject.Find("box").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("box"));
        GameObject.Find("come_s").GetComponent<AudioSource>().Play();

        iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 3.79f, "y", 1.39f, "time", 0.8f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));

        GameObject.Find("brush").AddComponent<Drag>();
        GameObject.Find("brush").AddComponent<ScaleBtnEffect>();
        brushStage = 1;
        // weld_rct1 is hidden by zero scale during the first stroke and restored to full scale at
        // the end of brush_action1.
        GameObject.Find("weld_rct1").transform.localScale = new Vector2(0f, 0f);
    }

    int brushCount = 0;

    /// <summary>
    /// First call starts the first paste stroke and the second call starts the second one; later
    /// calls do nothing, and brushCount is never reset.
    /// </summary>
    public void brush()
    {
        brushCount++;

        if (brushCount==1) {



            StartCoroutine("brush_action1");
        }

        if (brushCount==2) {

            StartCoroutine("brush_action2");
        }
    }
    
    IEnumerator brush_action1()
    {
        yield return new WaitForSeconds(0.1f);
        // Tilts the brush 60 degrees and waits the 0.5 seconds the turn takes before moving it to
        // the start of the stroke.
        iTween.RotateTo(GameObject.Find("brush"), iTween.Hash("z", 60f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 0.3f, "y", -0.41f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        
        
		// The brush moves in local space over 3 seconds while paste1 widens to full x scale over
		// the same 3 seconds, so the paste grows in step with the stroke.
		iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 1.54f, "y", -0.47f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("paste1"), iTween.Hash("x",1f, "time", 3f, "easetype", iTween.EaseType.linear));
        

        yield return new WaitForSeconds(3f);

        iTween.RotateTo(GameObject.Find("brush"), iTween.Hash("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);


        // After the brush turns back upright it gets a Drag component again and its tweens are
        // resumed, so the player can drag it for the second stroke.
        GameObject.Find("brush").AddComponent<Drag>();
        iTween.Resume(GameObject.Find("brush"));
        brushStage = 2;
        GameObject.Find("weld_rct1").transform.localScale = new Vector2(1f, 1f);
    }
    IEnumerator brush_action2()
    {
        yield return new WaitForSeconds(0.1f);



        iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 3.16f, "y", 0.22f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 3.81f, "y", -0.37f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("paste2"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
        // Waits 3.1 seconds for the 3 second stroke, leaving 0.1 seconds of margin before the
        // brush leaves to x = 7.5.
        yield return new WaitForSeconds(3.1f);

        iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 7.5f, "y", -0.49f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(1f);
        GameObject.Find("petrol_pipe").AddComponent<ButtonEffect>();
        GameObject.Find("petrol_pipe").GetComponent<tk2dButton>().enabled = true;
    }

    void petrol()
    {
        GameObject.Find("petrol_pipe").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("petrol_pipe"));
        GameObject.Find("come_s").GetComponent<AudioSource>().Play();
        // hole_cover slides from its closed x of -2.36 to -2.77 to open, and action_pipe later
        // moves it back to -2.36.
        iTween.MoveTo(GameObject.Find("hole_cover"), iTween.Hash("x", -2.77f, "y", 0.35f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("petrol"), iTween.Hash("x", -6.06f, "y", -2.55f, "time", 0.8f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce));
        GameObject.Find("petrol").AddComponent<ScaleBtnEffect>();

        GameObject.Find("petrol").GetComponent<tk2dButton>().enabled = true;
    }
    public void petrolpipe()
    {
        GameObject.Find("petrol").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("petrol"));
        StartCoroutine("action_pipe");
    }


    IEnumerator action_pipe()
    {
        yield return new WaitForSeconds(0.1f);
        // The big meter pops up, then both needles turn, the petrol particles and sound run and
        // green_bar fills, all over the same 6 seconds, so the stop calls after the 6 second wait
        // end them together.
        iTween.ScaleTo(GameObject.Find("big_meter"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(GameObject.Find("big_needle"), iTween.Hash("z", 0f, "time", 6f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("needle"), iTween.Hash("z", -60f, "time", 6f, "easetype", iTween.EaseType.linear));

        GameObject.Find("petrol_p").GetComponent<ParticleSystem>().Play();
        GameObject.Find("petrol_s").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("green_bar"), iTween.Hash("y", 1f, "time", 6f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(6f);
        GameObject.Find("petrol_p").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("petrol_s").GetComponent<AudioSource>().Stop();

        yield return new WaitForSeconds(0.1f);
        // Tears down in order: nozzle out, meter shrinks, cover closes, then engine_oil slides
        // into the slot while box shrinks away.
        iTween.MoveTo(GameObject.Find("petrol"), iTween.Hash("x", -2.91f, "y", -7.24f,"time",0.8f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("big_meter"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("hole_cover"), iTween.Hash("x", -2.36f, "y", 0.35f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("engine_oil"), iTween.Hash("x", -0.1f, "y", 0.8344f, "time", 1f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("box"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack));

        GameObject.Find("engine_oil").AddComponent<ButtonEffect>();
        GameObject.Find("engine_oil").GetComponent<tk2dButton>().enabled = true;

    }

    void engine_oil()
    {
        GameObject.Find("engine_oil").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("engine_oil"));
        // paste2 is parented to main_car_frnt first so that it turns with the hood; the scale,
        // rotation and position set next are then read in main_car_frnt's local space, and setting
        // them before reparenting would place it wrongly.
        GameObject.Find("paste2").transform.parent = GameObject.Find("main_car_frnt").transform;

        GameObject.Find("come_s").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("main_car_frnt"), iTween.Hash("z", 50f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        GameObject.Find("paste2").transform.localScale = new Vector2(0.7f, 0.7f);
        // A 0.01 second tween sets paste2 to 356 degrees at once.
        iTween.RotateTo(GameObject.Find("paste2"), iTween.Hash("z",356f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        GameObject.Find("paste2").transform.localPosition = new Vector2(0.31f, 0.21f);
        iTween.MoveTo(GameObject.Find("oil"), iTween.Hash("x", 4.2f, "y", 0.5f, "time", 0.8f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce));
        GameObject.Find("oil").AddComponent<ScaleBtnEffect>();
        GameObject.Find("oil").GetComponent<tk2dButton>().enabled = true;
    }

    void oil()
    {
        GameObject.Find("oil").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("oil"));
        // The bottle tilts to 30 degrees over 1 second after a 0.5 second delay, and oil_action
        // waits 0.6 seconds before showing oil_bar.
        iTween.RotateTo(GameObject.Find("oil"), iTween.Hash("z", 30f, "time", 1f,"delay",0.5f, "easetype", iTween.EaseType.linear));

        StartCoroutine("oil_action");
    }

    IEnumerator oil_action()
    {
        yield return new WaitForSeconds(0.6f);
        iTween.ScaleTo(GameObject.Find("oil_bar"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("oil_p").GetComponent<ParticleSystem>().Play();
        GameObject.Find("oil_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.1f);
        // filler rises to full y scale over 5 seconds while the oil particles and sound play; the
        // 5 second wait stops them once it is full.
        iTween.ScaleTo(GameObject.Find("filler"), iTween.Hash("y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(5f);
        GameObject.Find("oil_p").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("oil_s").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(GameObject.Find("oil"), iTween.Hash("x", 7f, "y", 0.5f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce));
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(GameObject.Find("oil_bar"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        yield return new WaitForSeconds(0.2f);
        // The hood turns back to 0 degrees, and the celebration starts a second later when that
        // turn ends.
        iTween.RotateTo(GameObject.Find("main_car_frnt"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(1f);
        celebrations();
        yield return new WaitForSeconds(2.5f);
        // Setting the tint to opaque white shows the next button, and enabling it lets it be
        // pressed 2.5 seconds after the celebration begins.
        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }
    void next()
    {
        SceneManager.LoadScene(5);
    }

    void celebrations()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();

    }

    void Update()
    {
    
    }
}
