/*
 * Lets the player drag a tool sprite with the mouse and, depending on the object's name, either
 * drop it on a target area or rub it over one until a sprite layer has faded. On press,
 * OnMouseDown pauses the object's iTween motion, raises its draw order, plays a pick sound and
 * shows the matching indicator objects by scaling them to full size. On each OnMouseDrag frame the
 * object follows the cursor, and its position is tested against target renderers' world bounds. A
 * hit either hands off to a controller (repairing, air_pump, washing or story) and destroys this
 * component, or steps a sprite's alpha until a threshold is crossed. OnMouseUp snaps the object
 * back to where it was picked up, resumes its motion and hides the indicators, while static fields
 * on repairing and air_pump select targets and record finished parts.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// attribute makes sure a BoxCollider2D is present for the three handlers below.
/// </summary>
[RequireComponent (typeof (BoxCollider2D))]
public class Drag : MonoBehaviour
{
	
	/// <summary>
	/// The three events are raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp in turn,
	/// after all the name-specific work, and are skipped when nothing is subscribed.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// screenPoint is not written anywhere in this class, so its z is the default 0 wherever it is
	/// passed to ScreenToWorldPoint.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Holds the distance from the cursor's world position to the object's position at press time;
	/// adding it back during a drag keeps the object at the same grab point under the cursor
	/// instead of jumping its pivot to the cursor.
	/// </summary>
	private Vector3 offset;

	public GameObject Rect1;
	/// <summary>
	/// Static, so every Drag instance shares it: each press overwrites it with the pressed object's
	/// position, and OnMouseUp moves the released object back to whatever value the last press
	/// stored.
	/// </summary>
	public static Vector2 setPosOnUP;

	/// <summary>
	/// Branches are chosen by the GameObject's name. The names are distinct, so at most one branch
	/// runs, and an object whose name matches none only records offset and setPosOnUP and raises
	/// ActionDownEvent.
	/// </summary>
	void OnMouseDown()
	{	
		// Example: with the object at (2, 1) and the cursor mapped to (1.5, 0.5), offset is (0.5,
		// 0.5); when the cursor later maps to (3, 3), OnMouseDrag places the object at (3.5, 3.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Recorded on every press, before any name check, so each object has a return point even
		// when no branch below matches it.
		setPosOnUP = gameObject.transform.position;
		if (gameObject.transform.name=="car2"){
			// Pausing the iTween animation on this object stops its idle movement, so the tween
			// does not fight the position set in OnMouseDrag; OnMouseUp resumes it.
			iTween.Pause(this.gameObject);
			// A higher sortingOrder draws the held tool above the scene while it is carried; the
			// value differs by object (10, 13, 15 or 16).
			GetComponent<Renderer> ().sortingOrder = 15;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			// The tool's own scale is reset to (1, 1) on press, and nothing in this class changes
			// it afterwards.
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			// Indicators are shown and hidden by scale alone, (1, 1) to show and (0, 0) to hide,
			// so the indicator objects stay active and GameObject.Find, which returns only active
			// objects, can still reach them.
			GameObject.Find ("ind2").transform.localScale = new Vector2 (1, 1);

		}
		if (gameObject.transform.name=="kapra"){
			iTween.Pause(this.gameObject);
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind1").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("ind2").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("ind3").transform.localScale = new Vector2 (1, 1);
		}
		if (gameObject.transform.name=="hatora"){
			iTween.Pause(this.gameObject);
			GameObject.Find ("hatora").transform.localScale = new Vector2 (1f, 1f);
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind4").transform.localScale = new Vector2 (1, 1);

		}
		// The cutter has two targets. repairing.cutterStage picks which marker is shown: 1 shows
		// ind5 and 2 shows ind6. Any other value shows nothing and does no pause.
		if(gameObject.transform.name=="cutter"){
			if (repairing.cutterStage==1){
				iTween.Pause(this.gameObject);
				GameObject.Find ("cutter").transform.localScale = new Vector2 (1f, 1f);
				GetComponent<Renderer> ().sortingOrder = 13;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				GameObject.Find ("ind5").transform.localScale = new Vector2 (1, 1);
			}
			if (repairing.cutterStage==2){
				iTween.Pause(this.gameObject);
				GameObject.Find ("cutter").transform.localScale = new Vector2 (1f, 1f);
				GetComponent<Renderer> ().sortingOrder = 13;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				GameObject.Find ("ind6").transform.localScale = new Vector2 (1, 1);
			}
		}
		if (gameObject.transform.name=="Mirror"){
			iTween.Pause(this.gameObject);
			GameObject.Find ("Mirror").transform.localScale = new Vector2 (1f, 1f);
			GetComponent<Renderer> ().sortingOrder = 15;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind6").transform.localScale = new Vector2 (1, 1);
		}
		if (gameObject.transform.name=="Mirror2"){
			iTween.Pause(this.gameObject);
			GameObject.Find ("Mirror2").transform.localScale = new Vector2 (1f, 1f);
			GetComponent<Renderer> ().sortingOrder = 16;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind6").transform.localScale = new Vector2 (1, 1);
		}
		if (gameObject.transform.name=="cleaner"){
			iTween.Pause(this.gameObject);
			GameObject.Find ("cleaner").transform.localScale = new Vector2 (1f, 1f);
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind7").transform.localScale = new Vector2 (1, 1);
		}
		if (gameObject.transform.name=="welder"){
			iTween.Pause(this.gameObject);
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind8").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("ind9").transform.localScale = new Vector2 (1, 1);

			// The welder also spins the object named blade: iTween.RotateTo turns it to 1500
			// degrees on z over 0.2 seconds with linear easing and loops, and OnMouseUp ends it
			// with iTween.Stop.
			iTween.RotateTo (GameObject.Find ("blade"), iTween.Hash(
				"z", 1500f,
				"time",.2f,
				"easetype", iTween.EaseType.linear,
				"looptype", iTween.LoopType.loop));
			iTween.Resume (GameObject.Find ("blade"));
		}
		// repairing.brushStage selects the brush target in the same way that cutterStage selects the
		// cutter target.
		if (gameObject.transform.name=="brush"){
			if (repairing.brushStage==1){
				iTween.Pause(this.gameObject);
				GameObject.Find ("brush").transform.localScale = new Vector2 (1f, 1f);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				GameObject.Find ("ind8").transform.localScale = new Vector2 (1, 1);
			}
			if (repairing.brushStage==2){
				iTween.Pause(this.gameObject);
				GameObject.Find ("brush").transform.localScale = new Vector2 (1f, 1f);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				GameObject.Find ("ind9").transform.localScale = new Vector2 (1, 1);
			}
		}
		// air_pump.drillerStage selects the drill target: 1 shows ind11 and 2 shows ind12.
		if (gameObject.transform.name=="driller"){
			if (air_pump.drillerStage==1){
				iTween.Pause(this.gameObject);
				GameObject.Find ("driller").transform.localScale = new Vector2 (1f, 1f);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				GameObject.Find ("ind11").transform.localScale = new Vector2 (1, 1);
			}
			if (air_pump.drillerStage==2){
				iTween.Pause(this.gameObject);
				GameObject.Find ("driller").transform.localScale = new Vector2 (1f, 1f);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				GameObject.Find ("ind12").transform.localScale = new Vector2 (1, 1);
			}
		}
		if (gameObject.transform.name=="duster"){
			iTween.Pause(this.gameObject);
			GameObject.Find ("duster").transform.localScale = new Vector2 (1f, 1f);
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind1").transform.localScale = new Vector2 (1, 1);
			// Only the duster starts a particle system on press; the bubbles stop either in
			// OnMouseUp or when the bubble layer finishes in OnMouseDrag.
			GameObject.Find ("bubbles").GetComponent<ParticleSystem> ().Play ();
		}
		if (gameObject.transform.name=="kapra1"){
			iTween.Pause(this.gameObject);
			GameObject.Find ("kapra1").transform.localScale = new Vector2 (1f, 1f);
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind1").transform.localScale = new Vector2 (1, 1);
		}	


		if (ActionDownEvent!=null) ActionDownEvent();
	}

	/// <summary>
	/// Runs every frame while the button is held after a press on this collider. The object is
	/// moved first and the name checks run after, so each check tests this frame's position.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		// multiTouchEnabled is a global Input setting, so after the first drag frame it stays off
		// for the whole application, not only for this object.
		Input.multiTouchEnabled = false;

		if (gameObject.transform.name=="car2"){
			
			// The four nested comparisons test whether the position lies strictly inside the
			// world-space bounding box of rect2's renderer, so a point exactly on an edge does not
			// count; every target area below is tested the same way.
			if (curPosition.x>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("rect2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("rect2").GetComponent<Renderer>().bounds.max.y)
						{
							// Destroy removes this Drag component at the end of the frame, so the
							// rest of this call, including ActionMoveEvent, still runs. After
							// that, this class's mouse callbacks no longer reach the object, so
							// OnMouseUp does not snap it back to setPosOnUP or resume its tween.
							Destroy(GameObject.Find ("car2").GetComponent<Drag>());
							// Here the car's order is set through its tk2dSprite and dropped to 5,
							// whereas the press branch set the Renderer sortingOrder to 15.
							GameObject.Find ("car2").GetComponent<tk2dSprite>().SortingOrder=5;

							GameObject.Find ("ind2").transform.localScale = new Vector2 (0,0);
							// Completion is handed to the story component on the object named
							// story; this branch keeps no state of its own.
							GameObject.Find ("story").GetComponent<story>().car();
						}	
					}
				}
			}
		}
		if (gameObject.transform.name=="kapra"){
			// These three checks hide any indicator whose dust sprite is already below 0.1 alpha,
			// so spots cleaned on an earlier drag stop showing a hint after the press has shown
			// all three again.
			if(GameObject.Find ("dust1").GetComponent<tk2dSprite>().color.a<0.1f)
			{
				GameObject.Find ("ind1").transform.localScale = new Vector2 (0,0);
			}
			if(GameObject.Find ("dust2").GetComponent<tk2dSprite>().color.a<0.1f)
			{
				GameObject.Find ("ind2").transform.localScale = new Vector2 (0,0);
			}
			if(GameObject.Find ("dust3").GetComponent<tk2dSprite>().color.a<0.1f)
			{
				GameObject.Find ("ind3").transform.localScale = new Vector2 (0,0);
			}
			// The rubbing sound is paused at the start of every drag frame and played again only
			// inside a cloth area, so it is heard only while the cloth stays over a dusty spot.
			if (GameObject.Find ("kapra_s").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
			}
			// Each cloth area is tested on its own rather than as an else-if chain, so if areas
			// overlapped, one frame could fade more than one dust sprite.
			if (curPosition.x>GameObject.Find ("cloth_rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cloth_rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cloth_rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cloth_rct1").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("kapra_s").GetComponent<AudioSource> ().Play ();
							// Worked number: alpha drops by 0.005 per drag frame inside the area,
							// so a dust sprite starting at 1 needs about 180 frames of rubbing ((1
							// - 0.1) / 0.005) before the else branch completes it; frames outside
							// the area do not count.
							if (GameObject.Find ("dust1").GetComponent<tk2dSprite>().color.a>0.1f)
							{
								// The new Color keeps only the old alpha; red, green and blue are
								// set to 1, so any tint on the sprite is replaced with white.
								GameObject.Find ("dust1").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("dust1").GetComponent<tk2dSprite>().color.a-0.005f);
							}
							else if (GameObject.Find ("dust1").GetComponent<tk2dSprite>().color.a<0.1f)
							{
								GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
								// repairing.kapra1, kapra2 and kapra3 are static, so progress
								// survives releasing and re-grabbing the cloth, and the three
								// spots can be finished in any order.
								repairing.kapra1 = true;
								GameObject.Find ("ind1").transform.localScale = new Vector2 (0,0);
								// While fewer than three spots are done, staying on a finished
								// spot re-enters this branch every frame and only repeats the
								// pause, flag and hide. Once all three flags are true, kapraaction
								// runs and the component is destroyed, so it is not called again
								// on later frames.
								if (repairing.kapra1 && repairing.kapra2 && repairing.kapra3) {
									GameObject.Find ("repairing").GetComponent<repairing> ().kapraaction ();
									Destroy (GameObject.Find ("kapra").GetComponent<Drag> ());
								}
							}								
						}
						
					}
				}
				
			}	
			if (curPosition.x>GameObject.Find ("cloth_rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cloth_rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cloth_rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cloth_rct2").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("kapra_s").GetComponent<AudioSource> ().Play ();
							if (GameObject.Find ("dust2").GetComponent<tk2dSprite>().color.a>0.1f)
							{
								GameObject.Find ("dust2").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("dust2").GetComponent<tk2dSprite>().color.a-0.005f);
							}
							else if (GameObject.Find ("dust2").GetComponent<tk2dSprite>().color.a<0.1f)
							{
								GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
								repairing.kapra2 = true;
								GameObject.Find ("ind2").transform.localScale = new Vector2 (0,0);
								if (repairing.kapra1 && repairing.kapra2 && repairing.kapra3) {
									GameObject.Find ("repairing").GetComponent<repairing> ().kapraaction ();
									Destroy (GameObject.Find ("kapra").GetComponent<Drag> ());
								}
							}
							
						}
						
					}
				}
				
			}	
			if (curPosition.x>GameObject.Find ("cloth_rct3").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cloth_rct3").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cloth_rct3").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cloth_rct3").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("kapra_s").GetComponent<AudioSource> ().Play ();
							if (GameObject.Find ("dust3").GetComponent<tk2dSprite>().color.a>0.1f)
							{
								GameObject.Find ("dust3").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("dust3").GetComponent<tk2dSprite>().color.a-0.005f);
							}
							else if (GameObject.Find ("dust3").GetComponent<tk2dSprite>().color.a<0.1f)
							{
								GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
								repairing.kapra3 = true;
								GameObject.Find ("ind3").transform.localScale = new Vector2 (0,0);
								if (repairing.kapra1 && repairing.kapra2 && repairing.kapra3) {
									GameObject.Find ("repairing").GetComponent<repairing> ().kapraaction ();
									Destroy (GameObject.Find ("kapra").GetComponent<Drag> ());
								}
							}
							
						}
						
					}
				}
				
			}	
		}
		if (gameObject.transform.name=="hatora"){

			if (curPosition.x>GameObject.Find ("hatora_rct").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("hatora_rct").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("hatora_rct").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("hatora_rct").GetComponent<Renderer>().bounds.max.y)
						{
							// hatora is a drop tool: entering hatora_rct once is enough, with no
							// fading, and repairing.hatora() takes over once the component is
							// destroyed.
							Destroy(GameObject.Find ("hatora").GetComponent<Drag>());
							
							GameObject.Find ("ind4").transform.localScale = new Vector2 (0,0);
							GameObject.Find ("repairing").GetComponent<repairing>().hatora();
						}	
					}
				}
			}
		}
		if(gameObject.transform.name=="cutter")
		{
			// repairing.cutterStage must match the target being tested. With cutterStage 1 only
			// cutter_rct is tested, and with cutterStage 2 only cutter_rct1.
			if (repairing.cutterStage==1){
			if (curPosition.x>GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.max.y)
						{
							// Both cutter stages call the same repairing.cutter(); only the area
							// tested and the indicator hidden (ind5 or ind6) depend on the stage,
							// and cutterStage is only read in this class.
							Destroy(GameObject.Find ("cutter").GetComponent<Drag>());
							
							GameObject.Find ("ind5").transform.localScale = new Vector2 (0,0);
							GameObject.Find ("repairing").GetComponent<repairing>().cutter();
						}	
					}
				}
			}
			}

			if (repairing.cutterStage==2){
			if (curPosition.x>GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find ("cutter").GetComponent<Drag>());
							
							GameObject.Find ("ind6").transform.localScale = new Vector2 (0,0);
							GameObject.Find ("repairing").GetComponent<repairing>().cutter();
						}	
					}
				}
			}
			}
		}
		if (gameObject.transform.name=="Mirror"){
			// Mirror uses the same cutter_rct area as cutter stage 1, and Mirror2 below uses
			// cutter_rct1 as cutter stage 2 does; both hide ind6 on success.
			if (curPosition.x>GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cutter_rct").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find ("Mirror").GetComponent<Drag>());
							
							GameObject.Find ("ind6").transform.localScale = new Vector2 (0,0);
							GameObject.Find ("repairing").GetComponent<repairing>().Mirror();
						}	
					}
				}
			}
		}
		if (gameObject.transform.name=="Mirror2"){
			if (curPosition.x>GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cutter_rct1").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find ("Mirror2").GetComponent<Drag>());
							
							GameObject.Find ("ind6").transform.localScale = new Vector2 (0,0);
							GameObject.Find ("repairing").GetComponent<repairing>().Mirror2();
						}	
					}
				}
			}
		}
		if (gameObject.transform.name=="cleaner"){
			// The cleaner follows the cloth's rubbing scheme with a single area: cleaner_s is
			// paused each frame and replayed only inside cleaner_rct, and petrol_layer fades by
			// 0.005 per frame inside it.
			if (GameObject.Find ("cleaner_s").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find ("cleaner_s").GetComponent<AudioSource>().Pause ();
			}
			if (curPosition.x>GameObject.Find ("cleaner_rct").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("cleaner_rct").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("cleaner_rct").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("cleaner_rct").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("cleaner_s").GetComponent<AudioSource> ().Play ();
							if (GameObject.Find ("petrol_layer").GetComponent<tk2dSprite>().color.a>0.1f)
							{
								GameObject.Find ("petrol_layer").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("petrol_layer").GetComponent<tk2dSprite>().color.a-0.005f);
							}
							else if (GameObject.Find ("petrol_layer").GetComponent<tk2dSprite>().color.a<0.1f)
							{
								GameObject.Find ("cleaner_s").GetComponent<AudioSource>().Pause ();
								GameObject.Find ("ind7").transform.localScale = new Vector2 (0,0);
								// Alpha is forced to exactly 0 on completion, so the layer that
								// stopped just under 0.1 disappears fully before
								// repairing.cleaner() is called.
								GameObject.Find ("petrol_layer").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
								GameObject.Find ("repairing").GetComponent<repairing>().cleaner();

								// The component is destroyed in the same frame as cleaner() is
								// called, so the cleaner cannot be rubbed again after the layer is
								// done.
								Destroy (GameObject.Find ("cleaner").GetComponent<Drag> ());
							}								
						}
						
					}
				}
				
			}	

		}
		if (gameObject.transform.name=="welder"){
			// As with the cloth, the indicator of any break already below 0.1 alpha is hidden at
			// the top of each frame.
			if(GameObject.Find ("break1").GetComponent<tk2dSprite>().color.a<0.1f)
			{
				GameObject.Find ("ind8").transform.localScale = new Vector2 (0,0);
			}
			if(GameObject.Find ("break2").GetComponent<tk2dSprite>().color.a<0.1f)
			{
				GameObject.Find ("ind9").transform.localScale = new Vector2 (0,0);
			}
			if (GameObject.Find ("weld_s").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find ("weld_s").GetComponent<AudioSource>().Pause ();
			}
			// Sparks follow the weld sound: they stop at the start of every frame and play again
			// only while the position is inside weld_rct or weld_rct1.
			if (GameObject.Find ("spark").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find ("spark").GetComponent<ParticleSystem>().Stop ();
			}
			if (curPosition.x>GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("weld_s").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("spark").GetComponent<ParticleSystem>().Play ();
							if (GameObject.Find ("break1").GetComponent<tk2dSprite>().color.a>0.1f)
							{
								GameObject.Find ("break1").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("break1").GetComponent<tk2dSprite>().color.a-0.005f);
							}
							else if (GameObject.Find ("break1").GetComponent<tk2dSprite>().color.a<0.1f)
							{
								GameObject.Find ("weld_s").GetComponent<AudioSource>().Pause ();
								GameObject.Find ("spark").GetComponent<ParticleSystem>().Stop ();
								repairing.weld1 = true;
								GameObject.Find ("ind8").transform.localScale = new Vector2 (0,0);
								// weld1 and weld2 are static flags on repairing, so welder() runs
								// and the component is destroyed only in the frame where the
								// second break finishes, whichever one that is.
								if (repairing.weld1 && repairing.weld2) {
									GameObject.Find ("repairing").GetComponent<repairing> ().welder ();
									Destroy (GameObject.Find ("welder").GetComponent<Drag> ());
								}
							}								
						}
						
					}
				}
				
			}	
			if (curPosition.x>GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("weld_s").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("spark").GetComponent<ParticleSystem>().Play ();
							if (GameObject.Find ("break2").GetComponent<tk2dSprite>().color.a>0.1f)
							{
								GameObject.Find ("break2").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("break2").GetComponent<tk2dSprite>().color.a-0.005f);
							}
							else if (GameObject.Find ("break2").GetComponent<tk2dSprite>().color.a<0.1f)
							{
								GameObject.Find ("weld_s").GetComponent<AudioSource>().Pause ();
								GameObject.Find ("spark").GetComponent<ParticleSystem>().Stop ();
								repairing.weld2 = true;
								GameObject.Find ("ind9").transform.localScale = new Vector2 (0,0);
								if (repairing.weld1 && repairing.weld2) {
									GameObject.Find ("repairing").GetComponent<repairing> ().welder ();
									Destroy (GameObject.Find ("welder").GetComponent<Drag> ());
								}
							}								
						}
						
					}
				}
				
			}	

		}
		// The brush reuses the weld_rct and weld_rct1 areas as drop targets. It is selected by
		// repairing.brushStage: 1 selects weld_rct and 2 selects weld_rct1.
		if (gameObject.transform.name=="brush"){
			if (repairing.brushStage==1)
				{
					if (curPosition.x>GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.min.x)
					{
						if (curPosition.x<GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.max.x)
						{
							if (curPosition.y>GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.min.y)
							{
								if (curPosition.y<GameObject.Find ("weld_rct").GetComponent<Renderer>().bounds.max.y)
								{
									Destroy(GameObject.Find ("brush").GetComponent<Drag>());
									
									GameObject.Find ("ind8").transform.localScale = new Vector2 (0,0);
									GameObject.Find ("repairing").GetComponent<repairing>().brush();
								}	
							}
						}
					}
				}

			if (repairing.brushStage==2){
			if (curPosition.x>GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("weld_rct1").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find ("brush").GetComponent<Drag>());
							
							GameObject.Find ("ind9").transform.localScale = new Vector2 (0,0);
							GameObject.Find ("repairing").GetComponent<repairing>().brush();
						}	
					}
				}
			}
			}
		}
		// The driller reads air_pump.drillerStage rather than a repairing field and reports to
		// air_pump.driller(); otherwise it is a drop tool like the cutter, using drill_rct1 for
		// stage 1 and drill_rct2 for stage 2.
		if (gameObject.transform.name=="driller"){
			if (air_pump.drillerStage==1)
				{
					if (curPosition.x>GameObject.Find ("drill_rct1").GetComponent<Renderer>().bounds.min.x)
					{
						if (curPosition.x<GameObject.Find ("drill_rct1").GetComponent<Renderer>().bounds.max.x)
						{
							if (curPosition.y>GameObject.Find ("drill_rct1").GetComponent<Renderer>().bounds.min.y)
							{
								if (curPosition.y<GameObject.Find ("drill_rct1").GetComponent<Renderer>().bounds.max.y)
								{
									Destroy(GameObject.Find ("driller").GetComponent<Drag>());
									
									GameObject.Find ("ind11").transform.localScale = new Vector2 (0,0);
									GameObject.Find ("air_pump").GetComponent<air_pump>().driller();
								}	
							}
						}
					}
				}

			if (air_pump.drillerStage==2){
			if (curPosition.x>GameObject.Find ("drill_rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("drill_rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("drill_rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("drill_rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find ("driller").GetComponent<Drag>());
							
							GameObject.Find ("ind12").transform.localScale = new Vector2 (0,0);
							GameObject.Find ("air_pump").GetComponent<air_pump>().driller();
						}	
					}
				}
			}
			}
		}
		if (gameObject.transform.name=="duster"){
			
			if (GameObject.Find ("duster_s").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find ("duster_s").GetComponent<AudioSource>().Pause ();
			}
			if (curPosition.x>GameObject.Find ("rct").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("rct").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("rct").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("rct").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("duster_s").GetComponent<AudioSource> ().Play ();
							// The duster works in reverse: bubble_layer gains 0.005 alpha per
							// frame inside rct while below 0.9, and dot1 to dot3 and paste1 to
							// paste2 each lose 0.005. Worked number: a bubble layer starting at 0
							// needs about 180 frames (0.9 / 0.005) to pass 0.9, and each dot and
							// paste loses about 0.9 alpha in that time.
							if (GameObject.Find ("bubble_layer").GetComponent<tk2dSprite>().color.a<0.9f)
							{
								// Debug.Log writes to the console on every frame this branch runs.
								Debug.Log("called");
								GameObject.Find ("bubble_layer").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("bubble_layer").GetComponent<tk2dSprite>().color.a+0.005f);
								GameObject.Find ("dot1").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("dot1").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find ("dot2").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("dot2").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find ("dot3").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("dot3").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find ("paste1").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("paste1").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find ("paste2").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("paste2").GetComponent<tk2dSprite>().color.a-0.005f);
							}
							else if (GameObject.Find ("bubble_layer").GetComponent<tk2dSprite>().color.a>0.9f)
							{
								GameObject.Find ("duster_s").GetComponent<AudioSource>().Pause ();
								
								
								GameObject.Find ("ind1").transform.localScale = new Vector2 (0, 0);
								// Setting alpha to exactly 1 completes the layer from just above
								// 0.9 before washing.duster() is called.
								GameObject.Find ("bubble_layer").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
								GameObject.Find ("washing").GetComponent<washing>().duster();
								Destroy (GameObject.Find ("duster").GetComponent<Drag> ());
								// The bubbles are stopped here because the component is being
								// destroyed, so OnMouseUp will not run to stop them.
								GameObject.Find ("bubbles").GetComponent<ParticleSystem>().Stop ();
								
								
							}								
						}
						
					}
				}
				
			}	
			
			
		}

		// kapra1 shares the rct area with the duster but fades water_layer instead and reports to
		// washing.kapra(); it also uses kapra_s and ind1, as the kapra and duster branches do.
		if (gameObject.transform.name=="kapra1"){
			
			if (GameObject.Find ("kapra_s").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
			}
			if (curPosition.x>GameObject.Find ("rct").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x<GameObject.Find ("rct").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y>GameObject.Find ("rct").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y<GameObject.Find ("rct").GetComponent<Renderer>().bounds.max.y)
						{
							GameObject.Find ("kapra_s").GetComponent<AudioSource> ().Play ();
							if (GameObject.Find ("water_layer").GetComponent<tk2dSprite>().color.a>0.1f)
							{
								Debug.Log("called");
								GameObject.Find ("water_layer").GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("water_layer").GetComponent<tk2dSprite>().color.a-0.005f);
								
							}
							else if (GameObject.Find ("water_layer").GetComponent<tk2dSprite>().color.a<0.1f)
							{
								GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
								
								
								GameObject.Find ("ind1").transform.localScale = new Vector2 (0,0);
								// Zeroing the alpha removes what was left just below 0.1 before
								// washing.kapra() is called.
								GameObject.Find ("water_layer").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
								GameObject.Find ("washing").GetComponent<washing>().kapra();
								Destroy (GameObject.Find ("kapra1").GetComponent<Drag> ());
								
							}								
						}
						
					}
				}
				
			}	
			
			
		}

				
		
		// ActionMoveEvent fires on every drag frame, including the frame in which the component is
		// destroyed, since Destroy takes effect only after the frame.
		if (ActionMoveEvent!=null) ActionMoveEvent();
	}
	
	/// <summary>
	/// Runs when the button is released after a press on this object while the component still
	/// exists; a tool that reached its target has already destroyed it in OnMouseDrag, so this path
	/// handles drops that missed.
	/// </summary>
	void OnMouseUp()
	{
		// Makes the system cursor visible; nothing in this class hides it.
		Cursor.visible = true;
		// Every release moves the object back to setPosOnUP before any name check, so even objects
		// with no branch below snap back to where they were picked up.
		gameObject.transform.position=setPosOnUP;
		if (gameObject.transform.name=="car2"){
			iTween.Resume(this.gameObject);
			// sortingOrder is reset to 10 only for car2, kapra, hatora, cutter, brush and driller;
			// the other branches leave the value set on press, so Mirror (15) and Mirror2 (16)
			// stay above order 10.
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ind2").transform.localScale = new Vector2 (0, 0);
		}
		if (gameObject.transform.name=="kapra"){
			iTween.Resume(this.gameObject);
			// The looping tool sound is paused on release, since OnMouseDrag would only pause it
			// on a later drag frame.
			GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ind1").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("ind2").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("ind3").transform.localScale = new Vector2 (0, 0);
		}
		if (gameObject.transform.name=="hatora"){
			iTween.Resume(this.gameObject);
			GetComponent<Renderer> ().sortingOrder = 10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ind4").transform.localScale = new Vector2 (0,0);
		}
		if (gameObject.transform.name=="cutter"){
			// Only stages 1 and 2 are handled, matching OnMouseDown; for any other cutterStage,
			// the release does nothing here beyond the snap back.
			if (repairing.cutterStage==1){
				iTween.Resume(this.gameObject);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ind5").transform.localScale = new Vector2 (0,0);
			}
			if (repairing.cutterStage==2){
				iTween.Resume(this.gameObject);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ind6").transform.localScale = new Vector2 (0,0);
			}
		}
		if (gameObject.transform.name=="Mirror"){
			iTween.Resume(this.gameObject);
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ind6").transform.localScale = new Vector2 (0,0);
		}
		if (gameObject.transform.name=="Mirror2"){
			iTween.Resume(this.gameObject);
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ind6").transform.localScale = new Vector2 (0,0);
		}
		if (gameObject.transform.name=="cleaner"){
			iTween.Resume(this.gameObject);
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("cleaner_s").GetComponent<AudioSource>().Pause ();
			GameObject.Find ("ind7").transform.localScale = new Vector2 (0,0);
		}
		if (gameObject.transform.name=="welder"){
			iTween.Resume(this.gameObject);
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("weld_s").GetComponent<AudioSource>().Pause ();
			GameObject.Find ("spark").GetComponent<ParticleSystem>().Stop ();
			GameObject.Find ("ind8").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("ind9").transform.localScale = new Vector2 (0, 0);
			// iTween.Stop removes the looping blade rotation started on press instead of pausing
			// it, so the next press adds a fresh RotateTo.
			iTween.Stop (GameObject.Find ("blade"));
		}
		if (gameObject.transform.name=="brush"){
			if (repairing.brushStage==1){
				iTween.Resume(this.gameObject);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ind8").transform.localScale = new Vector2 (0,0);
			}
			if (repairing.brushStage==2){
				iTween.Resume(this.gameObject);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ind9").transform.localScale = new Vector2 (0,0);
			}
		}
		// With the idle motion resumed, a tool whose drillerStage is neither 1 nor 2 was never paused
		// in OnMouseDown, so there is nothing to resume.
		if (gameObject.transform.name=="driller"){
			if (air_pump.drillerStage==1){
			iTween.Resume(this.gameObject);
			GetComponent<Renderer> ().sortingOrder =10;
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ind11").transform.localScale = new Vector2 (0,0);
			}
			if (air_pump.drillerStage==2){
				iTween.Resume(this.gameObject);
				GetComponent<Renderer> ().sortingOrder = 10;
				GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ind12").transform.localScale = new Vector2 (0,0);
			}
		}
		// The bubbles are stopped here as well, because a drop that misses rct leaves them running
		// from OnMouseDown.
		if (gameObject.transform.name=="duster"){
			iTween.Resume(this.gameObject);
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("duster_s").GetComponent<AudioSource>().Pause ();
			GameObject.Find ("ind1").transform.localScale = new Vector2 (0,0);
			GameObject.Find ("bubbles").GetComponent<ParticleSystem>().Stop ();
		}
		if (gameObject.transform.name=="kapra1"){
			iTween.Resume(this.gameObject);
			GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("kapra_s").GetComponent<AudioSource>().Pause ();
			GameObject.Find ("ind1").transform.localScale = new Vector2 (0,0);

		}
		// ActionUpEvent fires after the snap back and the name-specific cleanup, so listeners see
		// the object already back at setPosOnUP.
		if (ActionUpEvent!=null) ActionUpEvent();




	}
}
