/*
 * Handles a locked door that opens with the inventory item named by Clave. Using that item
 * consumes it, sets the door flag in GameController and saves both the game and the inventory.
 * After that, using the door fades to another scene. The door sprite stays transparent until the
 * flag is set.
 */
using UnityEngine;

public class PuertaCrimen : MonoBehaviour {
	public string Clave;
	/// <summary>
	/// Index 0 plays on unlocking and index 1 when the door is tried with nothing highlighted, so
	/// two clips are needed.
	/// </summary>
	public AudioClip[] audios=new AudioClip[0];
	private TextController HintController;
	private InventoryController iv;
	private Transition tr;
	public string scene;
	private GameController gc;
	
	void Awake(){
		if(HintController == null){
			HintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		iv = InventoryController._instance;
		if(tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	void Start () {
		AlphaPuertas();
	}
	
	public void FuncionAbrir(){			
		// The item is consumed only while the inventory highlight is active, so an item that is
		// selected but not in use does not unlock the door.
		if(iv.items[iv.CurrentSelected].name==Clave && iv.activateHighLight && !gc.PuertaCrimen){
			iv.itemsEncontrados -= 1;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.PuertaCrimen = true;
			gc.SaveGameStatus();
			AlphaPuertas();
			audio.clip = audios[0];
			audio.Play();
			iv.SaveInventory();
		}
		else if (iv.items[iv.CurrentSelected].name!=Clave && iv.activateHighLight && !gc.PuertaCrimen ) {
			int rnd = Random.Range(0,3);
			if(rnd == 0){
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
			} 
			else if (rnd ==1){
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
			}
			else if (rnd == 2){
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
			} 
		}
		else if(gc.PuertaCrimen){
			tr.sceneToChange = scene;
			tr.fadedNow = true;
		}
		else {
			HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("puertacrimen"));
			audio.clip = audios[1];
			audio.Play();
		}
	}
	public void AlphaPuertas(){
		if(gc.PuertaCrimen){
			gameObject.GetComponent<tk2dSprite>().color = Color.white;
		}
		else gameObject.GetComponent<tk2dSprite>().color = Color.clear;
	}
}
