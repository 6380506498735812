/*
 * Unlocks a door when the highlighted inventory item's name equals Clave. A match removes that
 * item, sets the PuertaCobertizo flag on GameController, saves game and inventory, plays audios[0]
 * and hands scene to the "Fader" Transition. A wrong highlighted item shows one of three random
 * hint terms. Any other case (nothing highlighted, or the flag already set) shows the
 * "puertacobertizo" hint and plays audios[1].
 */
using UnityEngine;

public class AbrirPuerta : MonoBehaviour {
	
	public string Clave;
	
	TextController HintController;
	InventoryController iv;
	Transition tr;
	GameController gc;
	public string scene;
	/// <summary>
	/// Starts empty, so the inspector must give at least two clips: index 0 is used on unlocking
	/// and index 1 in the fallback branch.
	/// </summary>
	public AudioClip[] audios = new AudioClip[0];
	
	void Awake()
	{
		if (HintController == null)
		{
			HintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}	
		iv = InventoryController._instance;
		if (tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		if (gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	
	public void FuncionAbrir() {
		if (iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight && gc.PuertaCobertizo == false) {
			// The count drops first and the selection is then set to the new count. Example: with
			// 3 items found and index 1 selected, the count becomes 2 and CurrentSelected becomes
			// 2.
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.PuertaCobertizo = true;
			gc.SaveGameStatus();
			audio.clip = audios[0];
			audio.Play();
			iv.SaveInventory();
			tr.sceneToChange = scene;
			tr.fadedNow = true;
		}
		
		else if (iv.items[iv.CurrentSelected].name != Clave && iv.activateHighLight && gc.PuertaCobertizo == false) {
			// The int overload of Random.Range excludes the upper bound, so r is 0, 1 or 2 and
			// exactly one of the three hints is shown.
			int r = UnityEngine.Random.Range(0,3); 
	     	if(r==0){
		 		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));}
	     	else if(r==1){
		 		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));}
		 	else if(r==2){
		 		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));}
		}
		
		else{
		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("puertacobertizo"));
		audio.clip = audios[1];
		audio.Play();}
	}
}
