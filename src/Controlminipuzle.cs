/*
 * Picks the drawer sprite from two GameController flags when the scene starts, and gives the
 * tagged Fader's Transition a target scene so it fades away.
 */
using UnityEngine;

public class Controlminipuzle : MonoBehaviour {

	public string scene;


	Transition tr;

	GameController gc;

	public tk2dSprite cajon;

	void Awake(){
		if (gc == null) {
			gc=GameObject.Find ("GameController").GetComponent<GameController> ();
		}
		if (tr == null) {
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}

	}

	void Start () {

		// Without PuzleHab1, the unsolved sprite shows whatever MedallonAzul holds.
		if (gc.PuzleHab1 && gc.MedallonAzul) {
			cajon.SetSprite ("puzle_hab1_sin_resuelto");
		} else if (gc.PuzleHab1 && !gc.MedallonAzul) {
			cajon.SetSprite ("puzle_hab1_sin_resuelto_medallon");
		} else {
			cajon.SetSprite ("puzle_hab1_sin_resolver");
		}

	}

	public void ChangeScene(){
		tr.sceneToChange = scene;
		tr.fadedNow = true;
	}
}
