/*
 * Plays a short intro in which a truck drives in with spinning tyres, the car rolls off it and the
 * camera zooms onto the car, then reveals the next button, whose handler loads build index 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class selection : MonoBehaviour {

	void Start () {

        StartCoroutine("strt");
	}
	
    IEnumerator strt()
    {
        yield return new WaitForSeconds(0.1f);

                      

    iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x",-3.78f, "y", -1.83f,  "time", 2f, "easetype", iTween.EaseType.linear));
        // The tyres spin in an endless loop, so they are paused at 2.2 seconds, just after the 2
        // second truck move ends.
        iTween.RotateTo(GameObject.Find("truck_tyr1"), iTween.Hash("z",-1500f , "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("truck_tyr2"), iTween.Hash("z",-1500f , "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        

        yield return new WaitForSeconds(2.2f);
        iTween.Pause(GameObject.Find("truck_tyr1"));
        iTween.Pause(GameObject.Find("truck_tyr2"));
        iTween.MoveTo(GameObject.Find("car"), iTween.Hash("x",  5.71f, "y", -0.05f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
        
        // The two waits total 2.1 seconds, covering the 2 second car move before the camera zooms
        // to 1.5 and pans over 1 second.
        yield return new WaitForSeconds(2f);

        yield return new WaitForSeconds(0.1f);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1.5f;
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",1.53f, "y", -0.68f, "time", 1f, "easetype", iTween.EaseType.linear));


        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }


    void next()
    {
        SceneManager.LoadScene(4);
    }

	void Update () {
	
	}
}
