/*
 * Plays a scripted crash-and-rescue sequence: Start clears the GameManager car flag and ad
 * counter, then strt drives the car in, swaps it for the crashed car2, plays sparks, fire and
 * smoke, brings the fire truck and makes the man draggable. The public man method sends the fire
 * truck away and runs action, which brings the tow truck and makes car2 draggable; car runs
 * action_car, which loads car2 onto the truck, drives off and loads build-index scene 1. Every
 * object is looked up by name with GameObject.Find.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class story : MonoBehaviour
{public int count;
	// Use this for initialization
	void Start () {
		// When carCondition is set, the flag is cleared so this cleanup runs once, and the objects
		// named cars and tires are removed.
		if (GameManager.Instance.carCondition==true)
		{
			
			GameManager.Instance.carCondition=false;
			Destroy(GameObject.Find ("cars"));
			GameObject.Find ("cars").transform.localScale = new Vector2 (0f, 0f);
			
			Destroy(GameObject.Find ("tires"));
		}
		GameManager.Instance.adCount=0;
		// Coroutines are started by name, so this string must match the method name exactly or the
		// sequence never runs.
		StartCoroutine ("strt");
	}
	IEnumerator strt()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find("car"),iTween.Hash("x",-1.121f,"y",-1.405f,"time",1.0f,"easetype",iTween.EaseType.linear));
		// With a linear ease and loop type, each tire turns toward 1500 degrees every second and
		// restarts, spinning while the car moves for the same second.
		iTween.RotateTo(GameObject.Find ("tyr1"),iTween.Hash ("z",1500f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find ("tyr2"),iTween.Hash ("z",1500f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		// This wait matches the one-second move, so the crash effects below start as the car
		// stops.
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("takar_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find("crack1").transform.localScale=new Vector2(1,1);
		GameObject.Find("crack2").transform.localScale=new Vector2(1,1);
		// Shrinking car to zero and growing car2 to full size swaps the intact car for the crashed
		// one in the same frame.
		GameObject.Find ("car").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("car2").transform.localScale = new Vector2 (1f,1f);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("spark").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("fire").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("smoke").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("spark").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("fire_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find("fire_truck"),iTween.Hash("x",3.27f,"y",-0.681f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find("man"),iTween.Hash("x",0.76f,"y",-1.834f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));	
		GameObject.Find ("come_s").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (1f);
		// The man gets Drag1 and ArrowEffect only after his one-second elastic move has finished.
		GameObject.Find ("man").AddComponent<Drag1> ();
		GameObject.Find ("man").AddComponent<ArrowEffect> ();

	}
	public void man()
	{
		iTween.MoveTo (GameObject.Find("man"),iTween.Hash("x",7f,"y",-1.34f,"time",1.0f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("fire_truck"),iTween.Hash("x",7f,"y",-0.681f,"time",2.0f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("come_s").GetComponent<AudioSource>().Play ();
		StartCoroutine ("action");
	}
	IEnumerator action()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find("truck"),iTween.Hash("x",2.45f,"y",-1.41f,"time",3.0f,"easetype",iTween.EaseType.linear));	  
		iTween.RotateTo(GameObject.Find ("truck_tyr1"),iTween.Hash ("z",1500f,"time",4.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find ("truck_tyr2"),iTween.Hash ("z",1500f,"time",4.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds (3f);
		// Destroying the iTween components ends the looping tire spin once the three-second truck
		// move is done.
		Destroy (GameObject.Find ("truck_tyr1").GetComponent<iTween> ());
		Destroy (GameObject.Find ("truck_tyr2").GetComponent<iTween> ());
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("car2").AddComponent<Drag> ();
		GameObject.Find ("car2").AddComponent<ArrowEffect> ();
		yield return new WaitForSeconds (0.01f);
		StopCoroutine ("action");
	}
	public void car()
	{
		StartCoroutine ("action_car");
	}
	IEnumerator action_car()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find("car2"),iTween.Hash("x",2.11f,"y",-1.33f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds (1.1f);
		// Parenting car2 to truck after its 1.0 second move makes it ride along when the truck
		// moves next.
		GameObject.Find ("car2").transform.parent=GameObject.Find ("truck").transform;
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find("truck"),iTween.Hash("x",7.5f,"y",-1.41f,"time",2.0f,"easetype",iTween.EaseType.linear));	  
		iTween.RotateTo(GameObject.Find ("truck_tyr1"),iTween.Hash ("z",-1500f,"time",2.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find ("truck_tyr2"),iTween.Hash ("z",-1500f,"time",2.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds (3f);
		// Pausing the looping tire tweens stops the spin after the two-second drive; the scene
		// changes two seconds later.
		iTween.Pause(GameObject.Find ("truck_tyr1"));
		iTween.Pause(GameObject.Find ("truck_tyr2"));
		yield return new WaitForSeconds (2f);
		SceneManager.LoadScene (1);
	}
	void Update () {
		
	}
}
