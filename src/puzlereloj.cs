/*
 * Runs a clock puzzle: Horas and Minutos each turn a hand back 30 degrees. Every frame,
 * PuzleResuelto checks for minutes near 0 and hours between 140 and 160 degrees, then sets
 * GameController.PuzleReloj, opens the drawer and saves. AbrirCajon places the hands for the saved
 * state, and CogerLlave gives the half medallion once.
 */
using UnityEngine;

public class puzlereloj : MonoBehaviour {
	TextController hintController;
	GameController gc;
	public tk2dSprite cajon;
	public tk2dSprite minutos;
	public tk2dSprite horas;
	InventoryController iv;
	void Awake(){
		iv=InventoryController._instance;
		if(gc == null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintController == null)
		{
			hintController =  GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}
	void Start(){
		AbrirCajon ();
		if (gc.Guide3 == false) {
			GuiaController.ShowGuide (I2.Loc.LocalizationManager.GetTermTranslation("Guide3"));
		}
	}
	void Update () {
		PuzleResuelto();
	}
	void AbrirCajon(){
		if (gc.PuzleReloj==true) {
			cajon.color= Color.white;
			if(gc.MedioMedallon==false){
				gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}else{
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
			minutos.transform.localEulerAngles = new Vector3(0, 0, 0);
			horas.transform.localEulerAngles = new Vector3(0, 0, 150);
			
		}else if(gc.PuzleReloj==false){
			cajon.color= Color.clear;
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			// The unsolved start puts minutes at 300 and hours at 60. Ten Minutos presses bring
			// minutes to 0, and nine Horas presses bring hours to 150, since 60 - 270 wraps to
			// 150.
			minutos.transform.localEulerAngles = new Vector3(0, 0, 300);
			horas.transform.localEulerAngles = new Vector3(0, 0, 60);
		}

	}

	void CogerLlave(){
		if(gc.PuzleReloj==true && gc.MedioMedallon==false){
			InventoryController._instance.AddItems(this.gameObject);
			audio.Play ();
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("mediomedallon"));
			gc.MedioMedallon=true;
			gc.SaveGameStatus();
		}
		if(gc.PuzleReloj==false){
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("resolverpuzle"));
		}
	}
	void Horas(){
		if(gc.PuzleReloj==false){
			// Unity reports localEulerAngles between 0 and 360, so subtracting past 0 wraps: 30
			// becomes 0 and then 330.
			horas.transform.localEulerAngles = new Vector3(0, 0, horas.transform.localEulerAngles.z-30);
		}
	}
	void Minutos(){
		if(gc.PuzleReloj==false){
			minutos.transform.localEulerAngles = new Vector3(0, 0, minutos.transform.localEulerAngles.z-30);
		}
	}
	void PuzleResuelto(){
		// The accepted window is 357.99989 through 0 to 2.00011 for minutes and 140 to 160 for hours.
		if(minutos.transform.localEulerAngles.z >= 0){
			// The small margin on both sides of 0 absorbs float error after repeated 30-degree
			// steps.
			if(minutos.transform.localEulerAngles.z <= 2.00011 || minutos.transform.localEulerAngles.z >= 357.99989){
				if(horas.transform.localEulerAngles.z >= 140){
					if(horas.transform.localEulerAngles.z <= 160){
						if(gc.PuzleReloj==false){
							cajon.audio.Play();
							gc.PuzleReloj=true;
							AbrirCajon();
							gc.SaveGameStatus();
						}
					}
				}
			}
		}
	}
}
