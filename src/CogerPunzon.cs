/*
 * Makes a one-time pickup tied to the saved Punzon flag. The mesh is shown only while the flag is
 * false. PushItem adds this object to the inventory, hides it, shows the "tengopunzon" hint, sets
 * the flag and saves.
 */
using UnityEngine;

public class CogerPunzon : MonoBehaviour {
	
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
		Punzon();
	}
	
	public void PushItem () {
		// Once Punzon is true, later pushes do nothing.
		if (gc.Punzon == false){
		iv.AddItems(gameObject);
		audio.Play();
		gameObject.GetComponent<MeshRenderer>().enabled=false;
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("tengopunzon"));
		gc.Punzon = true;
		gc.SaveGameStatus();
		}
	}
	void Punzon () {
		if (gc.Punzon==true)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=false;
			}
		else if(gc.Punzon==false)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=true;
			}
	
	}
}
