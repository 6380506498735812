/*
 * Controls a wardrobe door: the first AbrirPuerta call opens it and saves GameController.Armario,
 * and later calls fade to the scene. While the door is open, the safe inside uses one of three
 * sprites chosen from the CajaFuerte and Iman flags.
 */
using UnityEngine;

public class controlarmario : MonoBehaviour {
	GameController gc;
	Transition tr;
	public string scene;
	public tk2dSprite cajafuerte;
	void Awake(){
		//We get components at the very first frame,if not,might crash if you are only working on this scene
		if (gc == null) {
			gc = GameObject.Find ("GameController").GetComponent<GameController> ();
		}
		
		if (tr == null) {
			tr = GameObject.FindGameObjectWithTag ("Fader").GetComponent<Transition> ();
		}
	}
	void Start () {
	
		AlphaPuerta ();
		Controlmini ();
	}

	void AbrirPuerta(){
		if (gc.Armario == false) {
			gc.Armario = true;
			audio.Play();
			AlphaPuerta();
			gc.SaveGameStatus();
		} else {
			tr.sceneToChange= scene;
			tr.fadedNow= true;
		}
	}
	void AlphaPuerta(){
		if (gc.Armario == true) {
			gameObject.GetComponent<tk2dSprite>().color = Color.white;
			
		} else {
			gameObject.GetComponent<tk2dSprite>().color = Color.clear;
		}
		Controlmini();
	}
	/// <summary>
	/// An open safe whose magnet was taken uses caja_fuerte_abierta, and one with the magnet still
	/// inside uses the _iman variant. Otherwise the closed sprite shows, and a closed wardrobe
	/// hides the safe.
	/// </summary>
	void Controlmini(){
		if (gc.Armario == true) {
			cajafuerte.color = Color.white;
			if(gc.CajaFuerte==true && gc.Iman==true){
				cajafuerte.SetSprite("caja_fuerte_abierta");
			}else if(gc.CajaFuerte == true && gc.Iman==false){
				cajafuerte.SetSprite("caja_fuerte_abierta_iman");
			}else{
				cajafuerte.SetSprite("caja_fuerte_cerrada");
			}
			
			
		} else {
			cajafuerte.color = Color.clear;
		}
	}
}
