/// <summary>
/// State shared by the scenes and kept across scene loads: whether the end screen's cars and tires
/// are to be removed, and how many times the loading screen has run since the menu.
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager();

	public bool carCondition;
	public int adCount;
}
