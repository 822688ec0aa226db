using UnityEngine;

/// <summary>
/// Empty hooks; OnMouseOver only runs when the object has a collider.
/// </summary>
public class dotcontrol : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseOver()
    {
    }
}
