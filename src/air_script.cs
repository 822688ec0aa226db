/*
 * Runs the press-and-hold pump button. Enter turns meter_needle and Exit pauses it. When
 * collision.inflated is true on release, celebrate hides the button, the pump and the meter, plays
 * the effects and then enables next, which loads another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class air_script : MonoBehaviour
{

		// Use this for initialization

		public static bool up = false;

		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void Enter ()
		{

				// -717 degrees over 25 s linear is about 28.7 degrees per second, nearly two
				// turns.
				iTween.RotateTo (GameObject.Find ("meter_needle"), iTween.Hash ("z", -717f, "time", 25f, "easetype", iTween.EaseType.linear));
				// Resume restarts a needle tween that Exit paused.
				iTween.Resume (GameObject.Find ("meter_needle"));
				up = false;

		}


		public void Exit ()
		{
		
				// Letting go freezes the needle where it is; celebrate runs only while
				// collision.inflated is true, otherwise the player can press again.
				iTween.Pause (GameObject.Find ("meter_needle"));

				if (collision.inflated) {
						Debug.Log ("exit");
						StartCoroutine ("celebrate");
				}
		}

		public IEnumerator celebrate ()
		{
				Debug.Log ("good1");
				// With the Button disabled and the Image alpha set to 0, the control can't be
				// pressed again.
				GetComponent<Button> ().enabled = false;
				GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find("ind_pump").transform.localScale = new Vector2(0f, 0f);
				iTween.MoveTo (GameObject.Find ("gas_pump"), iTween.Hash ("x", 7f, "y", -1.66f, "time", 1f, "easetype", iTween.EaseType.linear));
				

				yield return new WaitForSeconds (1f);
				iTween.ScaleTo (GameObject.Find ("gas_meter"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear));
				


				yield return new WaitForSeconds (0.2f);
				
				celebrations ();

				// next becomes visible and clickable 2.5 s after the effects start.
				yield return new WaitForSeconds (2.5f);
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("next").GetComponent<BoxCollider2D>().enabled = true;


		}
		void celebrations()
		{
				GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		}

		void next()
		{
				// Loads the scene at build index 6.
				SceneManager.LoadScene (6);
		}

}
