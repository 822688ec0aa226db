/*
 * Drives a washing step while a button is held: enter starts the water sound and particles and
 * resumes the "bottom" tween, and exit stops them and pauses the tween. While holding, Update
 * fades "bubble_layer" out and "water_layer" in a little each frame. When enter finds the bubbles
 * nearly gone, it stops every effect, hides the dots, the paste and the pump button, and calls
 * washing.second_tool.
 */
using UnityEngine;

public class pipe_action : MonoBehaviour
{
    /// <summary>
    /// Set only by enter and exit; Update reads it.
    /// </summary>
    private bool holding;
    public GameObject pump;
    // Use this for initialization
    void Start()
    {

    }

    public void enter()
    {
        holding = true;
        GameObject.Find("water_s").GetComponent<AudioSource>().Play();
        GameObject.Find("water_particles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_drop").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_drop1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_drop4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_drop3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ind2").transform.localScale = new Vector2(0, 0);
        iTween.Resume(GameObject.Find("bottom"));
        // The threshold is checked only in enter, not in Update, so finishing needs a new press
        // after the fade. Starting from alpha 1, the layer drops under 0.007 after 199 held frames
        // (1 - 199 × 0.005 = 0.005).
        if (GameObject.Find("bubble_layer").GetComponent<tk2dSprite>().color.a < 0.007f)
        {
            GameObject.Find("water_s").GetComponent<AudioSource>().Stop();
            GameObject.Find("water_drop").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water_drop1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water_drop4").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water_drop3").GetComponent<ParticleSystem>().Stop();

            GameObject.Find("dot1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("dot2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("dot3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("paste1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("paste2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("ind1").transform.localScale = new Vector2(0, 0);
            GameObject.Find("water_particles").GetComponent<ParticleSystem>().Stop();
            // The pump is hidden three ways: a transparent image, a disabled Button and zero
            // scale.
            pump.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0f);
            pump.GetComponent<UnityEngine.UI.Button>().enabled = false;
            pump.transform.localScale = new Vector2(0, 0);
            GameObject.Find("washing").GetComponent<washing>().second_tool();
        }
    }
    public void exit()
    {
        holding = false;
        GameObject.Find("water_s").GetComponent<AudioSource>().Stop();
        GameObject.Find("ind2").transform.localScale = new Vector2(1, 1);
        GameObject.Find("water_particles").GetComponent<ParticleSystem>().Stop();
        iTween.Pause(GameObject.Find("bottom"));

    }
    // Update is called once per frame
    void Update()
    {


        if (holding == true)
        {
            // Alpha changes by 0.005 per frame, so the speed follows the frame rate; at 60 fps, a
            // full fade from 1 takes about 3.3 s.
            GameObject.Find("bubble_layer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubble_layer").GetComponent<tk2dSprite>().color.a - 0.005f);
            GameObject.Find("water_layer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("water_layer").GetComponent<tk2dSprite>().color.a + 0.005f);
            // The 20 s scale tween is issued again on every held frame; exit pauses it and enter
            // resumes it.
            iTween.ScaleTo(GameObject.Find("bottom"), iTween.Hash("x", 1f, "y", 1f, "time", 20f, "easetype", iTween.EaseType.linear));

        }
    }
}
