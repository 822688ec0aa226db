/*
 * Shows an ad on start, then strt lowers the wire, hooks the car to it, lifts it, moves the car to
 * its washing spot, zooms the camera in and lights and enables the next button; next loads
 * build-index scene 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class washing_selection : MonoBehaviour 
{
	
	void Start () {
		ShowAds.Instance.ShowUnityAd ();
		StartCoroutine ("strt");
	}
	IEnumerator strt()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("wire"),iTween.Hash("x",-1.07f,"y",0.79f,"time",2.0f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find("car"),iTween.Hash("x",-1.137f,"y",-2.014f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds (1.1f);
		// Parenting the car to wire makes it rise with the wire on the next move.
		GameObject.Find ("car").transform.parent=GameObject.Find ("wire").transform;
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("wire"),iTween.Hash("x",-1.07f,"y",2.61f,"time",2.0f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (2f);
		// A negative x scale mirrors the car horizontally while shrinking it to 0.7 by 0.3.
		GameObject.Find ("car").transform.localScale = new Vector2 (-0.7f,0.3f);
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find("car"),iTween.Hash("x",2.007f,"y",-0.191f,"time",1.0f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds (1.1f);
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor=1.5f;
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",1.56f,"y",1f,"time",1.0f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=true;
	}
	void next()
	{
		SceneManager.LoadScene (7);
	}
	void Update () {
		
	}
}
