/*
 * Lets the highlighted inventory item named Clave open a drawer: the item is removed,
 * GameController's MedioMedallonUsado flag is set and saved, and the drawer and silver key appear.
 * The key can then be taken once, tracked by LlavePlata. AbrirCajon turns both flags into sprite
 * colours, at Start and after the item is used.
 */
using UnityEngine;

public class ControlMedioMedallon : MonoBehaviour {

	private TextController hintController;
	private GameController gc;
	private InventoryController iv;
	public string Clave;
	public tk2dSprite cajon,llave;

	void Awake(){
		iv=InventoryController._instance;
		if(gc==null){
			gc=GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintController==null){
			hintController=GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}

	// Use this for initialization
	void Start () {
		AbrirCajon ();
	}

	void MedioMedallon(){
		if(iv.items[iv.CurrentSelected].name==Clave && iv.activateHighLight && !gc.MedioMedallonUsado){
			iv.itemsEncontrados--;
			
			iv.items.RemoveAt(iv.CurrentSelected);
			// The new count doubles as the selection index: with three items and index 1 selected,
			// the count drops to 2 and CurrentSelected becomes 2.
			iv.CurrentSelected=iv.itemsEncontrados;
			iv.activateHighLight=false;
			iv.Resplandor.enabled=false;
			gc.MedioMedallonUsado=true;
			gc.SaveGameStatus();
			AbrirCajon();
			audio.Play();
			iv.SaveInventory();
		}else if(iv.items[iv.CurrentSelected].name!=Clave && iv.activateHighLight && !gc.MedioMedallonUsado){
			// The integer overload excludes the upper bound, so rnd is 0, 1 or 2 and one of three
			// wrong-item hints is shown.
			int rnd=Random.Range(0,3);
			if(rnd==0){
				hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
			}else if(rnd==1){
				hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
			}else if(rnd==2){
				hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
			}
		}else if(!gc.MedioMedallonUsado){
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("medioencaja"));
		}
	}

	void CogerLlavePlata(){
		// LlavePlata stops the key from being added again on later calls.
		if(gc.MedioMedallonUsado && !gc.LlavePlata){
			InventoryController._instance.AddItems(llave.gameObject);
			llave.audio.Play();
			llave.color=Color.clear;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("llaveplata"));
			gc.LlavePlata=true;
			gc.SaveGameStatus();
		}
		if(!gc.MedioMedallonUsado){
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("cajoncerrado"));
		}
	}

	void AbrirCajon(){
		if(gc.MedioMedallonUsado){
			gameObject.GetComponent<tk2dSprite>().color=Color.white;
			cajon.color=Color.white;
			if(gc.LlavePlata){
				llave.color=Color.clear;
			}else
				llave.color=Color.white;
		}else{
			gameObject.GetComponent<tk2dSprite>().color=Color.clear;
			cajon.color=Color.clear;
			llave.color=Color.clear;
		}
	}
}
