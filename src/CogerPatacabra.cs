/*
 * Makes a one-time pickup tied to the saved PataCabra flag. On Start the mesh is shown only while
 * the flag is false. PushItem adds this object to the inventory, hides it, shows the
 * "tengopatacabra" hint, sets the flag and saves.
 */
using UnityEngine;

public class CogerPatacabra : MonoBehaviour {
	
	TextController hintController;
	GameController gc;
	InventoryController iv;
	
	// Use this for initialization
	void Start () {
		if (gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if (hintController == null){
			hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		
		iv=InventoryController._instance;
		PataCabra();
	}
	
	public void PushItem () {
		// The flag guard stops a second press from adding the item to the inventory again.
		if (gc.PataCabra == false){
		iv.AddItems(gameObject);
		audio.Play();
		gameObject.GetComponent<MeshRenderer>().enabled=false;
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("tengopatacabra"));
		gc.PataCabra = true;
		gc.SaveGameStatus();
		}
	}
	
	
	
	void PataCabra () {
		if (gc.PataCabra==true)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=false;
			}
		else if(gc.PataCabra==false)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=true;
			}
	
}
}
