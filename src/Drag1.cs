using UnityEngine;

/// <summary>
/// The fireman's drag in the story scene, in Drag's manner: dropped strictly inside rect1 he puts
/// the fire out and story.man sends him off; let go elsewhere, he goes back where he was picked up.
/// </summary>
public class Drag1 : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector2 setPosOnUP;

	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		iTween.Pause(this.gameObject);
		GameObject.Find ("pick_s").GetComponent<AudioSource> ().Play ();
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		Input.multiTouchEnabled = false;

		Bounds rect = GameObject.Find ("rect1").GetComponent<Renderer>().bounds;
		if (curPosition.x>rect.min.x && curPosition.x<rect.max.x && curPosition.y>rect.min.y && curPosition.y<rect.max.y)
		{
			// As in Drag, destroying this component ends the drag, so OnMouseUp does not send him home.
			Destroy(this);
			GameObject.Find ("fire").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("smoke").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("fire_s").GetComponent<AudioSource>().Stop();
			GameObject.Find ("story").GetComponent<story>().man();
		}
	}

	void OnMouseUp()
	{
		gameObject.transform.position=setPosOnUP;
		iTween.Resume(this.gameObject);
	}
}
