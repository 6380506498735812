/*
 * Opens the door to the scene named in scene only when GameController's PuzlePasillo flag is set,
 * by handing the name to the Transition on the Fader object; otherwise it shows a localized hint
 * and plays its sound. At Start the sprite stays hidden until that flag is set.
 */
using UnityEngine;

public class PuertaDespacho : MonoBehaviour {

	private TextController HintController;
	private Transition tr;
	public string scene;
	private GameController gc;

	void Awake(){
		if(HintController==null)
		{
			HintController= GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		if(tr==null)
		{
			tr=GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		if(gc==null)
		{
			gc=GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	void Start () {
		Alpha();
	}

	void Entrar(){
		if(gc.PuzlePasillo){
			tr.sceneToChange= scene;
			tr.fadedNow=true;
		}else{
			HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("necesitoresolver"));
			audio.Play ();
		}
	}

	void Alpha(){
		if(gc.PuzlePasillo){
			gameObject.GetComponent<tk2dSprite>().color=Color.white;
		}else{
			gameObject.GetComponent<tk2dSprite>().color=Color.clear;
		}
	}
}
