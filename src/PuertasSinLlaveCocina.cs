using UnityEngine;

public class PuertasSinLlaveCocina : MonoBehaviour
{
	private GameController gc;
	private Transition tr;
	public string scene;
	
	void Awake ()
	{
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

	}
	
	/// <summary>
	/// The first click unlocks the door and saves. Later clicks fade to the configured scene.
	/// </summary>
	void AbrirPuerta(){
		if (gc.PuertaCocina == false) {
			gc.PuertaCocina = true;
			audio.Play();
			AlphaPuerta();
			gc.SaveGameStatus();
		} else {
			tr.sceneToChange= scene;
			tr.fadedNow= true;
		}
	}
	/// <summary>
	/// Called from Start so the door matches the saved flag when the scene loads.
	/// </summary>
	void AlphaPuerta(){
		if (gc.PuertaCocina == true) {
			gameObject.GetComponent<tk2dSprite>().color = Color.white;
			
		} else {
			gameObject.GetComponent<tk2dSprite>().color = Color.clear;
		}
	}
}
