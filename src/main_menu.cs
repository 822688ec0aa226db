/*
 * Resets adCount, removes leftover car objects when returning with carCondition set, and plays an
 * intro that brings in the logo, the play button and the car, each with its own sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class main_menu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        GameManager.Instance.adCount = 0;

        // end's replay and home set this flag to true; clearing it here means the cleanup runs
        // only once per return.
        if (GameManager.Instance.carCondition == true)
        {
            GameManager.Instance.carCondition = false;
            Destroy(GameObject.Find("cars"));
            GameObject.Find("cars").transform.localScale = new Vector2(0, 0);
            Destroy(GameObject.Find("tires"));

        }
        StartCoroutine("strt");

    }
    /// <summary>
    /// Timed intro: logo_s starts 0.8 s into the logo's 1 s bounce, and play_s starts halfway
    /// through the button's 1 s move.
    /// </summary>
    IEnumerator strt()
    {

        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("logo"), iTween.Hash("x", 0f, "y", 1.7f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.8f);

        GameObject.Find("logo_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(GameObject.Find("play"), iTween.Hash("x", 0.12f, "y", -0.56f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("play_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(GameObject.Find("car"), iTween.Hash("x", 3.58f, "y", -1.84f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));

        GameObject.Find("car_s").GetComponent<AudioSource>().Play();
        // The small scale shake loops ping-pong; after 1 s the engine sound is stopped, but the
        // shake is not.
        iTween.ShakeScale(GameObject.Find("car"), iTween.Hash("x", 0.01f, "y", 0.01f, "time", 0.15f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.pingPong));

        yield return new WaitForSeconds(1);

        GameObject.Find("car_s").GetComponent<AudioSource>().Stop();

    }
    // Update is called once per frame
    void Update()
    {

    }

    void play()
    {
        SceneManager.LoadScene(2);
    }
    void ratebtnaction()
    {
        // Passes a fixed store address to Application.OpenURL.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.mini.car.repair");
    }
}
