using UnityEngine;

/// <summary>
/// Idle hint: nudges its object back and forth until a script pauses, stops or replaces the move.
/// </summary>
public class ArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("x", transform.position.x + 0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
