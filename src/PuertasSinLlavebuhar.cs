/*
 * Makes a door that needs no key. The first AbrirPuerta call sets PuertaBuhardilla, plays a sound,
 * shows the open-door sprite and saves; each later call fades to scene. On Start the sprite's
 * visibility follows the saved flag.
 */
using UnityEngine;

public class PuertasSinLlavebuhar : MonoBehaviour {
	
	GameController gc;
	Transition tr;
	public string scene;
	
	void Awake()
	{
		if (gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if (tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		
	}
	
	void Start () {
		AlphaPuerta();
	}
	
	
	void AbrirPuerta () {
		// The first use only opens the door, so entering takes a second use.
		if (gc.PuertaBuhardilla == false){
			gc.PuertaBuhardilla = true;
			audio.Play();
			AlphaPuerta();
			gc.SaveGameStatus();}
		
		else
		{
			tr.sceneToChange = scene;
			tr.fadedNow = true;
		}
	}
	
	
	void AlphaPuerta(){
		if (gc.PuertaBuhardilla == true){
		gameObject.GetComponent<tk2dSprite>().color = Color.white;
		}
		else{
		gameObject.GetComponent<tk2dSprite>().color = Color.clear;
		}
	}
}
