using UnityEngine;

public class HallControl : MonoBehaviour
{
	public string scene;
	Transition tr;
	GameController gc;
	public tk2dSprite abierto;
	public tk2dSprite puertAseo;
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
	
	void Start ()
	{
		// Sprites follow the saved flags only at scene load. A change made while in this scene is
		// not reflected here.
		if (gc.PuzleHall == true) {
			abierto.SetSprite("puzle_resuelto");
		} else {
			abierto.SetSprite("puzle_sin_resolver");
		}
		if (gc.PuertaAseo) {
			puertAseo.color = Color.white;
		} else {
			puertAseo.color = Color.clear;
		}
		if (gc.Guide2 == false) {
			GuiaController.ShowGuide (I2.Loc.LocalizationManager.GetTermTranslation("Guide2"));
		}
	}
	/// <summary>
	/// The target scene is set before the fade is triggered.
	/// </summary>
	public void ChangeScene()
	{
		tr.sceneToChange= scene;
		tr.fadedNow= true;
	}
}
