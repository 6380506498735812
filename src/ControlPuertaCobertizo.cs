using UnityEngine;
//Control del cobertizo
public class ControlPuertaCobertizo : MonoBehaviour {
	Transition tr;
	GameController gc;
	public tk2dSprite puerta;
	public tk2dSprite puertaCoche;
	void Start()
	{
		if(tr==null){tr=GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();}
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
		AlphaPuerta();
		AlphaPuertaCoche();
	}
	//Depediendo de la variable para de la puerta cambia la escena aunque el coche siempre estará ahí
	public void ChangeScene()
	{
		// PuertaCobertizo decides the destination. "Cobertizo" and "PuertaCobertizo" must match
		// scene names.
		if(gc.PuertaCobertizo){
		tr.sceneToChange="Cobertizo";
		tr.fadedNow=true;}
		else {
			tr.sceneToChange="PuertaCobertizo";
			tr.fadedNow=true;
		}
	}
	//Controlan el alfa de las puertas dependiendo si esta fuera o no.
	void AlphaPuerta()
	{
		// The open-door sprites show only when their flags are set, and are hidden otherwise.
		if(gc.PuertaCobertizo){puerta.color=Color.white;}
		else{puerta.color=Color.clear;}
	}
	void AlphaPuertaCoche()
	{
		if(gc.PuertaCoche){puertaCoche.color=Color.white;}
		else{puertaCoche.color=Color.clear;}
	}
}
