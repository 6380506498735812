/*
 * A door that needs no key: the first use unlocks it, shows its sprite and saves, and each later
 * use starts a fade to the configured scene.
 */
using UnityEngine;

public class PuertasSinLlave : MonoBehaviour {
	private GameController gc;
	private Transition tr;
	public string scene;
	
	void Awake(){
		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
	}
	
	void Start () {
		AlphaPuerta();
	}
	void AbrirPuerta(){
		if(!gc.PuertaAseo){
			gc.PuertaAseo=true;
			audio.Play();
			AlphaPuerta();
			gc.SaveGameStatus();
		}
		else{
			tr.sceneToChange = scene;
			tr.fadedNow = true;
		}
	}
	 /// <summary>
	 /// Color.clear hides the sprite while the door is locked; white shows it unchanged.
	 /// </summary>
	 void AlphaPuerta(){
		if(gc.PuertaAseo){
			gameObject.GetComponent<tk2dSprite>().color = Color.white;
		}
		else gameObject.GetComponent<tk2dSprite>().color = Color.clear;
	}
}
