using UnityEngine;
//Control del recojer y del estado del medallon
public class CogerMedallonVerde : MonoBehaviour
{
	TextController hintController;
	GameController gc;
	InventoryController iv ;
	void Start()
	{
		// The scene needs an object named "GameController" and one tagged "Pergamino", or these
		// lookups fail.
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
		if(hintController==null){hintController=GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();}
		iv=InventoryController._instance;
		Medallon();
	}
	//Al hacer click coge el medallon y guarda el targeo de coger el medallon y muestra un texto para indicarlo
	public void PushItem()
	{
		// Only the first click counts. After MedallonVerde is set and saved, later clicks do
		// nothing.
		if(!gc.MedallonVerde){
			iv.AddItems(gameObject);
			audio.Play();
			// Color.clear hides the sprite but keeps the object in place.
			gameObject.GetComponent<tk2dSprite>().color=Color.clear;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("unmedallonverde"));
			gc.MedallonVerde=true;
			gc.SaveGameStatus();
		}
	}
	//Si esta cogido controla el alpha del sprite
	void Medallon()
	{
		if(gc.MedallonVerde){gameObject.GetComponent<tk2dSprite>().color=Color.clear;}
		else if(!gc.MedallonVerde){gameObject.GetComponent<tk2dSprite>().color=Color.white;}
	}
}
