// Stand-in for 2D Toolkit: the sprite, the tap target and the camera anchor the game's scripts use.
// Nothing is drawn; a tap is made by the host (the example or a test) calling tk2dUIItem.Tap.
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name = "";
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;

	public tk2dSpriteDefinition CurrentSprite { get; private set; } = new tk2dSpriteDefinition();

	/// <summary>Shows the sprite of that name: CurrentSprite becomes its definition.</summary>
	public void SetSprite(string name)
	{
		CurrentSprite = new tk2dSpriteDefinition { name = name };
	}
}

/// <summary>
/// A tap target. A tap sends message to target (this object when unset) with the item as the
/// argument; it lands only while the item is enabled and its object's Collider2D is, as a touch
/// hits colliders.
/// </summary>
public class tk2dUIItem : MonoBehaviour
{
	public GameObject target;
	public string message;

	/// <summary>Taps the item; true when the tap landed.</summary>
	public bool Tap()
	{
		Collider2D hit = collider2D;
		if (this == null || !enabled || hit == null || !hit.enabled) return false;
		Host.SendMessage(target ?? gameObject, message, this);
		return true;
	}
}

public class tk2dCameraAnchor : MonoBehaviour
{
	public Camera AnchorCamera;
}
