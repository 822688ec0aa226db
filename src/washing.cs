/*
 * Runs a washing step: Start hides the pipe, shows one tire pair chosen by air_pump.tyres and
 * slides the duster in as a draggable tool. The public methods then move the step on: duster puts
 * it away and shows the pipe and the ind2 indicator, second_tool brings in kapra1 and wt makes it
 * draggable 1.2 seconds later, and kapra runs kapra_action, which moves kapra1 off, plays the
 * celebration and then lights and enables the next button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class washing : MonoBehaviour {
	public GameObject pipe;
	
	// Use this for initialization
	void Start () {
		pipe.SetActive (false);
		// Only the pair matching air_pump.tyres is scaled to full size; values 4 and 6 show tire6
		// and tire4, and any value outside 1 to 6 shows no pair.
		if (air_pump.tyres == 1) {
			GameObject.Find ("tire1").transform.localScale = new Vector2 (1,1);
			GameObject.Find ("tire11").transform.localScale = new Vector2 (1,1);
		}
		if (air_pump.tyres == 2) {
			GameObject.Find ("tire2").transform.localScale = new Vector2 (1,1);
			GameObject.Find ("tire22").transform.localScale = new Vector2 (1,1);
		}
		if (air_pump.tyres == 3) {
			GameObject.Find ("tire3").transform.localScale = new Vector2 (1,1);
			GameObject.Find ("tire33").transform.localScale = new Vector2 (1,1);
		}
		if (air_pump.tyres == 4) {
			GameObject.Find ("tire6").transform.localScale = new Vector2 (1,1);
			GameObject.Find ("tire66").transform.localScale = new Vector2 (1,1);
		}
		if (air_pump.tyres == 5) {
			GameObject.Find ("tire5").transform.localScale = new Vector2 (1,1);
			GameObject.Find ("tire55").transform.localScale = new Vector2 (1,1);
		}
		if (air_pump.tyres == 6) {
			GameObject.Find ("tire4").transform.localScale = new Vector2 (1,1);
			GameObject.Find ("tire44").transform.localScale = new Vector2 (1,1);
		}

		iTween.MoveTo (GameObject.Find ("duster"),iTween.Hash("x",3.54,"y",1.84f,"time",1.0f,"easetype",iTween.EaseType.easeOutBack));	
		GameObject.Find ("duster").AddComponent<Drag>();
		GameObject.Find ("duster").AddComponent<ButtonEffect>();
	}
	public void duster()
	{
		iTween.MoveTo (GameObject.Find("duster"),iTween.Hash("x",6.3,"y",0.24f,"time",1.0f,"easetype",iTween.EaseType.easeInBack));	
		pipe.SetActive (true);
		GameObject.Find ("ind2").transform.localScale = new Vector2 (1f,1f);
	}
	 public void second_tool()
	{
		iTween.MoveTo (GameObject.Find("kapra1"),iTween.Hash("x",3.54,"y",1.84f,"time",1.0f,"easetype",iTween.EaseType.easeOutBack));	
		GameObject.Find ("ind2").transform.localScale = new Vector2 (0f,0f);
		// Invoke delays wt by 1.2 seconds so kapra1 becomes draggable only after its one-second
		// move has settled.
		Invoke ("wt", 1.2f);
	}
	void wt()
	{
		GameObject.Find("kapra1").AddComponent<Drag>();
		GameObject.Find("kapra1").AddComponent<ButtonEffect>(); 
		GameObject.Find ("ind2").transform.localScale = new Vector2 (0f,0f);
	}
	public void kapra()
	{
		GameObject.Find ("ind2").transform.localScale = new Vector2 (0f,0f);
		StartCoroutine ("kapra_action");
	}
	IEnumerator kapra_action()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find("kapra1"),iTween.Hash("x",6.13,"y",1.84f,"time",1.0f,"easetype",iTween.EaseType.easeOutBack));	
		yield return new WaitForSeconds (1.0f);
		celebrations ();
		yield return new WaitForSeconds (2.5f);
		// The next button is made fully opaque and its tk2dButton enabled 2.5 seconds after the
		// celebration starts.
		GameObject.Find ("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=true;
	}
	void next()
	{
		SceneManager.LoadScene (8);
	}
	void celebrations()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
	}

	void Update () {
		
	}
}
