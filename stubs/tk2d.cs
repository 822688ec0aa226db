// Stand-in for 2D Toolkit (tk2d), which no registry serves: the sprite's colour and sorting order,
// the camera's zoom, and the button that sends its message to its target when clicked.
using UnityEngine;

public class tk2dSprite : Behaviour
{
	public Color color = new Color(1, 1, 1, 1);

	public int SortingOrder
	{
		get => GetComponent<Renderer>().sortingOrder;
		set => GetComponent<Renderer>().sortingOrder = value;
	}
}

public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;

	/// <summary>
	/// A click reaches the button only while its object is active and its collider, if it has one,
	/// is enabled; it sends its message only while enabled. Says whether it did.
	/// </summary>
	public bool Click()
	{
		if (!gameObject.activeInHierarchy || (TryGetComponent(out BoxCollider2D box) && !box.enabled) || !enabled) return false;
		targetObject.SendMessage(messageName);
		return true;
	}
}

public class tk2dCamera : Behaviour
{
	public float ZoomFactor = 1;
}
