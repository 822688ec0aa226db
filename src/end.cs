/*
 * Runs on the closing screen: it clears carCondition, requests an ad, and shows the two tyre
 * halves for the set chosen by air_pump.tyres, using the same index-to-name mapping as collision.
 * replay and home load scene 2 or 0 and reset the shared flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class end : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        GameManager.Instance.carCondition = false;
        ShowAds.Instance.ShowChartboost();

        if (air_pump.tyres == 1)
        {

            GameObject.Find("tire1").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire11").transform.localScale = new Vector2(1, 1);

        }
        if (air_pump.tyres == 2)
        {
            GameObject.Find("tire2").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire22").transform.localScale = new Vector2(1, 1);

        }
        if (air_pump.tyres == 3)
        {
            GameObject.Find("tire3").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire33").transform.localScale = new Vector2(1, 1);

        }
        // As in collision, tyres 4 shows the "6" sprites and tyres 6 the "4" ones.
        if (air_pump.tyres == 4)
        {
            GameObject.Find("tire6").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire66").transform.localScale = new Vector2(1, 1);

        }
        if (air_pump.tyres == 5)
        {
            GameObject.Find("tire5").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire55").transform.localScale = new Vector2(1, 1);

        }
        if (air_pump.tyres == 6)
        {
            GameObject.Find("tire4").transform.localScale = new Vector2(1, 1);
            GameObject.Find("tire44").transform.localScale = new Vector2(1, 1);

        }
    }

    // Update is called once per frame
    void Update()
    {

    }

	/// <summary>
	/// LoadScene finishes on the next frame, so the flags set after the call are already in place
	/// when the new scene starts. A carCondition of true makes main_menu's Start remove the
	/// previous car.
	/// </summary>
	void replay()
	{
        SceneManager.LoadScene(2); 

        GameManager.Instance.carCondition = true;
        air_script.up = false;
        collision.inflated = false;
    }
    void home()
    {
        SceneManager.LoadScene(0);
        GameManager.Instance.carCondition = true;
        air_script.up = false;
        collision.inflated = false;
    }
}
