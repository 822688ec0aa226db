using UnityEngine;

/// <summary>
/// Each handler tests the name of the object carrying this script, so one script can sit on several
/// tool objects.
/// </summary>
public class toolcontrol : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void erase()
	{
		if (gameObject.name == "kapra") {
		}
	}
	public void red()
	{if (gameObject.name=="isred") {
			
		}
		
	}
	public void yellow()
	{
		if (gameObject.name=="isyellow") {
			
		}
		
	}
	public void blue()
	{
		if (gameObject.name=="isblue") {
			
		}
		
	}
	public void green()
	{
		if (gameObject.name=="isgreen") {
			
		}
		
	}
}
