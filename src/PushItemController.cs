/*
 * On the first click, a pickup passes this object to the inventory, whose AddItems matches on its
 * name. It then plays the pickup sound, hides the SpriteRenderer or MeshRenderer according to
 * UnitySprite and shows textToShow. Cogido is not saved, so it only blocks repeat clicks on this
 * instance.
 */
using UnityEngine;

public class PushItemController : MonoBehaviour {


	bool Cogido;
	public string textToShow;
	public bool UnitySprite;
	TextController hintController;

	// Use this for initialization
	void Start ()
	{
		if(hintController == null)
		{
			hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}
	
	public void PushItem()
	{
		if(!Cogido)
		{
			InventoryController._instance.AddItems(gameObject);

			audio.Play();

			if (UnitySprite) 
			{
				gameObject.GetComponent<SpriteRenderer>().enabled=false;
			}
			else
			{
				gameObject.GetComponent<MeshRenderer>().enabled = false;
			}

			hintController.ShowHints (textToShow);
			Cogido=true;
		}
	}

	public void PlayVideo()
	{
	}
}
