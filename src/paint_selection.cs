/*
 * Plays a scripted lift: the wire descends, the car moves under it and is parented to it, and the
 * wire rises carrying the car. The car is then flipped and moved, the camera zooms in on it, and
 * the "next" button is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class paint_selection : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine("strt");

    }

    IEnumerator strt()
    {

        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("wire"), iTween.Hash("x", -1.07f, "y", 2.74f, "time", 2f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("car"), iTween.Hash("x", -1.137f, "y", -0.17f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.1f);
        // The 1.1 s wait lets the car finish its 1 s move before parenting; from here on it moves
        // with the wire.
        GameObject.Find("car").transform.parent = GameObject.Find("wire").transform;
        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("wire"), iTween.Hash("x", -1.07f, "y", 4.38f, "time", 2f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(2);
        // The negative x scale flips the sprite horizontally while also setting its size.
        GameObject.Find("car").transform.localScale = new Vector2(-0.7f, 0.3f);
        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("car"), iTween.Hash("x", 2.007f, "y", 1.64f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.1f);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1.5f;
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 1.58f, "y", 1.09f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled =true;

    }

    void next()
	{
        // Loads scene index 1 in build order.
        SceneManager.LoadScene(1);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
