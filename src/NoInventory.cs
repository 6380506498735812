/*
 * This shows or hides the on-screen inventory whenever a scene finishes loading, based on the new
 * level's build index. Levels 0, 16, 17, 51, 52, 53 and 55 hide the inventory background, the item
 * sprite and the glow, and disable the colliders of the next-item, menu and glow objects so they
 * can't be clicked. Every other level turns all of these back on.
 */
using UnityEngine;

public class NoInventory : MonoBehaviour {

	public SpriteRenderer inventario;
	public GameObject nextItem;
	public SpriteRenderer inventarioItem;
	public SpriteRenderer resplandor;
	public GameObject Menu;


	/// <summary>
	/// Unity passes the build index of the scene just loaded, so adding, removing or reordering
	/// scenes in the build settings shifts which levels hide the inventory.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		// Each listed index runs the same six statements, so a new level without an inventory
		// needs its own branch here.
		if(level==0)
		{
			inventario.enabled=false;
			nextItem.collider2D.enabled=false;
			inventarioItem.enabled=false;
			Menu.collider2D.enabled=false;
			resplandor.enabled=false;
			resplandor.collider2D.enabled=false;
		}

		else if(level==16)
		{
			inventario.enabled=false;
			nextItem.collider2D.enabled=false;
			inventarioItem.enabled=false;
			Menu.collider2D.enabled=false;
			resplandor.enabled=false;
			resplandor.collider2D.enabled=false;
		}

		else if(level==17)
		{
			inventario.enabled=false;
			nextItem.collider2D.enabled=false;
			inventarioItem.enabled=false;
			Menu.collider2D.enabled=false;
			resplandor.enabled=false;
			resplandor.collider2D.enabled=false;
		}

		else if(level==51)
		{
			inventario.enabled=false;
			nextItem.collider2D.enabled=false;
			inventarioItem.enabled=false;
			Menu.collider2D.enabled=false;
			resplandor.enabled=false;
			resplandor.collider2D.enabled=false;
		}

		else if(level==52)
		{
			inventario.enabled=false;
			nextItem.collider2D.enabled=false;
			inventarioItem.enabled=false;
			Menu.collider2D.enabled=false;
			resplandor.enabled=false;
			resplandor.collider2D.enabled=false;
		}

		else if(level==53)
		{
			inventario.enabled=false;
			nextItem.collider2D.enabled=false;
			inventarioItem.enabled=false;
			Menu.collider2D.enabled=false;
			resplandor.enabled=false;
			resplandor.collider2D.enabled=false;
		}

		else if(level==55)
		{
			inventario.enabled=false;
			nextItem.collider2D.enabled=false;
			inventarioItem.enabled=false;
			Menu.collider2D.enabled=false;
			resplandor.enabled=false;
			resplandor.collider2D.enabled=false;
		}

		else
		{
			// The glow renderer follows the highlight state, and its collider is turned back on.
			inventario.enabled=true;
			nextItem.collider2D.enabled=true;
			inventarioItem.enabled=true;
			Menu.collider2D.enabled=true;
			resplandor.enabled=InventoryController._instance.activateHighLight;
			resplandor.collider2D.enabled=true;
		}
	}
}
