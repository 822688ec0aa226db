using UnityEngine;
using System.Collections;

/// <summary>
/// Warning blink: turns its sprite's alpha off and on for as long as the object lives.
/// </summary>
public class BlinkEffect : MonoBehaviour {

	void Start () {
		StartCoroutine ("blink");
	}

	IEnumerator blink()
	{
		while (true) {
			GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			yield return new WaitForSeconds (0.25f);
			GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.25f);
		}
	}
}
