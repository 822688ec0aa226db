/*
 * Shows an interstitial and stretches "bar" along x over 5 s, then routes onward 0.2 s after the
 * bar finishes.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
        ShowAds.Instance.ShowAdmobInterstitial();
        iTween.ScaleTo(GameObject.Find("bar"), iTween.Hash("x", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
        Invoke("wait", 5.2f);
    }

    /// <summary>
    /// adCount counts loading screens since main_menu reset it to 0: the first goes to scene 3, the
    /// second to scene 9, and any later value loads nothing.
    /// </summary>
    void wait()
    {
        ShowAds.Instance.InitializeAdmobInterstitial();

        GameManager.Instance.adCount += 1;
        if (GameManager.Instance.adCount == 1)
        {
            SceneManager.LoadScene(3);
        }
        else if (GameManager.Instance.adCount == 2)
        {

            SceneManager.LoadScene(9);

        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
