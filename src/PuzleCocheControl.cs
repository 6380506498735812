/*
 * Shows a preview of the car puzzle that reflects saved progress, and fades to the puzzle scene
 * when used.
 */
using UnityEngine;

public class PuzleCocheControl : MonoBehaviour {
	public string scene;
	private Transition tr;
	private GameController gc;
	public tk2dSprite puzleCoches;

		
		void Awake(){
		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
	}
	void Start(){
		// The solved sprite needs both flags; with no car placed, the empty sprite is shown
		// whatever PuzleCoche holds.
		if(gc.PuzleCoche && gc.CocheUsado){
			puzleCoches.SetSprite("puzlecoches_resuelto");
		}
		else if(!gc.PuzleCoche && gc.CocheUsado){
			puzleCoches.SetSprite("puzlecoches_sin_resolver");
		}
		else puzleCoches.SetSprite("puzlecoches_sin_coche");
	}
	 public void ChangeScene(){
		tr.sceneToChange = scene;
		tr.fadedNow = true;
	}
}
