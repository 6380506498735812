/*
 * At Start, shows the medallion box open or closed by choosing its sprite name from
 * GameController's MedioMedallonUsado flag, which Awake looks up first.
 */
using UnityEngine;

public class Controlcajonmedallon : MonoBehaviour {
	private GameController gc;

	void Awake(){

		if(gc==null){
			gc=GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	// Use this for initialization
	void Start () {
		Start2 ();
	}

	void Start2(){
		if(gc.MedioMedallonUsado)
			gameObject.GetComponent<tk2dSprite>().SetSprite("caja_medallon_abierta");
		else
			gameObject.GetComponent<tk2dSprite>().SetSprite("caja_medallon_cerrada");
	}

}
