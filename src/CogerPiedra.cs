/*
 * Makes a one-time pickup tied to PiedraHorno, the same flag that ControlPuzleDeposito sets.
 * Taking the item in either place therefore counts as taken in both. PushItem adds, hides, shows
 * the "tengopiedracande" hint, sets the flag and saves.
 */
using UnityEngine;

public class CogerPiedra : MonoBehaviour {
	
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
		// Piedra reads the saved flag, so it needs gc to have been found above.
		Piedra();
	}
	
	public void PushItem () {
		if (gc.PiedraHorno == false){
		iv.AddItems(gameObject);
		audio.Play();
		gameObject.GetComponent<MeshRenderer>().enabled=false;
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("tengopiedracande"));
		gc.PiedraHorno = true;
		gc.SaveGameStatus();
		}
	}
	void Piedra () {
		if (gc.PiedraHorno==true)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=false;
			}
		else if(gc.PiedraHorno==false)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=true;
			}
	
}
}
