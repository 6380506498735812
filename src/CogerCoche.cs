/*
 * Makes a one-time pickup whose visibility comes from the saved CocheCobertizo flag. PushItem adds
 * this object to the inventory, hides its mesh, shows the "tengocoche" hint, sets the flag and
 * saves. Once the flag is true, further calls do nothing.
 */
using UnityEngine;

public class CogerCoche : MonoBehaviour {
	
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
		// Coche runs after gc is found because it reads the saved flag to decide whether the item
		// is drawn.
		Coche();
	}
	
	public void PushItem () {
		if (gc.CocheCobertizo == false){
		iv.AddItems(gameObject);
		audio.Play();
		gameObject.GetComponent<MeshRenderer>().enabled=false;
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("tengocoche"));
		gc.CocheCobertizo = true;
		gc.SaveGameStatus();
		}
	}
	void Coche () {
		if (gc.CocheCobertizo==true)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=false;
			}
		else if(gc.CocheCobertizo==false)
			{
			gameObject.GetComponent<MeshRenderer>().enabled=true;
			}
	
	}
}
