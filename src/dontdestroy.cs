using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Keeps this object alive across scene loads; a copy in a scene that is loaded again gives one
/// more instance each time.
/// </summary>
public class dontdestroy : MonoBehaviour
{
	// Use this for initialization
    
	void Start ()
    
	{
    
		DontDestroyOnLoad(gameObject);
    
	}
	
	// Update is called once per frame
    
	void Update ()
    
	{
		
	}
   
}
