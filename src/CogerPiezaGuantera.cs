/*
 * Shows a collectible piece only while GameController.PiezaGuantera is false. PushItem adds it to
 * the inventory once, hides it, shows a hint and saves the flag, so Start keeps it hidden on later
 * loads.
 */
using UnityEngine;

public class CogerPiezaGuantera : MonoBehaviour {
	TextController hintController;
	GameController gc;
	InventoryController iv;
	void Start()
	{
		if(gc == null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintController == null)
		{
			hintController =  GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		iv=InventoryController._instance;
		PiezaGuantera ();
	}

	public void PushItem()
	{
		// The flag stops the same object from being added to the inventory twice.
		if (gc.PiezaGuantera==false) {
			iv.AddItems (this.gameObject);
			audio.Play ();
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("tengoguantera"));
			
			gc.PiezaGuantera=true;
			gc.SaveGameStatus ();

		}		
	}
	void PiezaGuantera(){
		if(gc.PiezaGuantera==true){
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}else if(gc.PiezaGuantera==false){
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
	}
}
