/*
 * Runs the intro as a numbered stage held in controlScene, from 0 to 4. CogerCuchillo,
 * SacarCuchillo, Matar and EmpezarJuego each act only at their own stage and only while ahora is
 * true; each sets a new caption, requests a fade to black and advances the stage. While the screen
 * is black, EndScene shows the matching still from escenas. FadeIn then either fades back in or,
 * at stage 4, marks the story as seen and loads EntradaCasa. ahora is set when a fade-in finishes
 * and cleared by each action, so actions cannot chain during a fade.
 */
using UnityEngine;
using System.Collections;
using TMPro;

public class TransitionIntro : MonoBehaviour {
	public float fadeSpeed = 1.5f;
	public bool sceneStarting = true;
	public bool faded,ahora;
	public bool fadedNow = true;
	public TextMeshPro textos;
	public tk2dSprite zone;
	public string sceneToChange;
	public int controlScene;
	/// <summary>
	/// Stills for stages 0 to 3; EndScene enables one of indexes 1 to 3 according to the stage.
	/// </summary>
	public GameObject[] escenas = new GameObject[4];
	/// <summary>
	/// Click masks for the stages, switched in Update according to controlScene.
	/// </summary>
	public GameObject[] MaskScenes = new GameObject[3];
	public AudioClip escaleras,grito;
	public GameObject logofx;
	private GameController gc;
	
	void Awake()
	{
		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	void Start(){
		textos.text = I2.Loc.LocalizationManager.GetTermTranslation("michigan");	
	}
	void Update(){
		// Stage 0 disables every mask, stage 1 enables only mask 0 and stage 2 only mask 1. From
		// stage 3 on, the masks keep the states stage 2 set, until logo turns mask 1 off.
		if(controlScene == 0){
			MaskScenes[0].collider2D.enabled =false;
			MaskScenes[1].collider2D.enabled =false;
			MaskScenes[2].collider2D.enabled =false;
			zone.color = Color.clear;
		}
		if(controlScene == 1){
			MaskScenes[0].collider2D.enabled =true;
			MaskScenes[1].collider2D.enabled =false;
			MaskScenes[2].collider2D.enabled =false;
			// In stage 1 the zone sprite appears only after the fade-in has finished.
			if(ahora) zone.color = Color.white;
		}
		if(controlScene == 2){
			MaskScenes[0].collider2D.enabled =false;
			MaskScenes[1].collider2D.enabled =true;
			MaskScenes[2].collider2D.enabled =false;
			zone.color = Color.clear;
		}
		if(sceneStarting){
			StartScene();
		}
		if(fadedNow){
			EndScene();
		}
	}
    void FadeToClear(){
        gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.clear, fadeSpeed * Time.deltaTime);
        textos.fontMaterial.color = Color.Lerp(textos.faceColor, Color.clear, fadeSpeed * Time.deltaTime);
        textos.fontMaterial.color = Color.clear;
    }
	void FadeToBlack(){
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.black, fadeSpeed * Time.deltaTime);
		textos.fontMaterial.color = Color.Lerp(textos.fontMaterial.color,Color.white,fadeSpeed*Time.deltaTime);
	}
	void StartScene(){
		FadeToClear();
		// The fade-in ends at alpha 0.15 instead of near zero. It then snaps to clear, turns off
		// the fader's renderer and collider, and sets ahora.
		if(gameObject.GetComponent<SpriteRenderer>().color.a <= 0.15f){
			gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			ahora = true;
            textos.faceColor = Color.clear;
			sceneStarting = false;
		}
		if(sceneStarting){
			fadedNow = false;
			faded = false;
		}
	}
	public void EndScene(){
		GetComponent<SpriteRenderer>().enabled = true;
		FadeToBlack();
		
		// Stills are swapped only once the screen is nearly black, so the change stays hidden. The
		// stage here has already been advanced by the action that requested the fade.
		if(gameObject.GetComponent<SpriteRenderer>().color.a >= 0.99f){	
			gameObject.GetComponent<BoxCollider2D>().enabled= true;
			if(controlScene == 1){
				escenas[0].GetComponent<MeshRenderer>().enabled = false;
				escenas[1].GetComponent<MeshRenderer>().enabled = true;
				escenas[2].GetComponent<MeshRenderer>().enabled = false;
				escenas[3].GetComponent<MeshRenderer>().enabled = false;
			}
			if(controlScene == 2){
				escenas[0].GetComponent<MeshRenderer>().enabled = false;
				escenas[1].GetComponent<MeshRenderer>().enabled = false;
				escenas[2].GetComponent<MeshRenderer>().enabled = true;
				escenas[3].GetComponent<MeshRenderer>().enabled = false;
			}
			if(controlScene == 3){
				escenas[0].GetComponent<MeshRenderer>().enabled = false;
				escenas[1].GetComponent<MeshRenderer>().enabled = false;
				escenas[2].GetComponent<MeshRenderer>().enabled = false;
				escenas[3].GetComponent<MeshRenderer>().enabled = true;
			}
		}
	}
	/// <summary>
	/// Started at stage 3: after three seconds it turns off mask 1, shows and enables the logo
	/// object and plays its sound.
	/// </summary>
	IEnumerator logo(){
		yield return new WaitForSeconds(3);
		MaskScenes[1].collider2D.enabled =false;
		logofx.GetComponent<MeshRenderer>().enabled = true;
		logofx.GetComponent<BoxCollider2D>().enabled = true;
		logofx.audio.Play();
		
	}
	void FadeIn(){
		// Stage 4 is the last: instead of fading in, it sets historia on the static controller
		// instance and loads EntradaCasa.
		if(controlScene != 4){
		sceneStarting = true;
		}
		else{
			GameController._controller.historia=true;
			Application.LoadLevel("EntradaCasa");
		}
		if(controlScene ==3){
			StartCoroutine(logo());
		}
	}
	public void FadeOut(){
		fadedNow = true;
	}
	void CogerCuchillo(tk2dUIItem source){
			// The knife must still be visible, so a second click after it has been hidden does
			// nothing.
			if(source.name == "CuchilloIntro" &&  ahora && source.gameObject.GetComponent<MeshRenderer>().enabled){
				source.gameObject.audio.clip = escaleras;
				source.gameObject.audio.Play();
			source.gameObject.GetComponent<MeshRenderer>().enabled = false;
			source.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			textos.text = I2.Loc.LocalizationManager.GetTermTranslation("idearondaba");
				ahora = false;
				FadeOut();
				controlScene = 1;
			}
		}
		void SacarCuchillo(){
			if(controlScene == 1 && ahora){
				textos.text = I2.Loc.LocalizationManager.GetTermTranslation("porquehago");
				ahora=false;
				FadeOut();
				controlScene = 2;
			}
		}
		void Matar(){
			if(controlScene == 2 && ahora){
				textos.text = I2.Loc.LocalizationManager.GetTermTranslation("adios");
				ahora = false;
				FadeOut();
				controlScene =3;
			    // The scream sound belongs to the object found by name, not to this component.
			    GameObject scream = GameObject.Find("MaskScenes2");
				scream.audio.Play();
			}
		}
		void EmpezarJuego(){
		if(controlScene == 3 && ahora){
			textos.text = I2.Loc.LocalizationManager.GetTermTranslation("despuesdemuchos");
			ahora = false;
			FadeOut();
			controlScene = 4;
			// historia is saved here, before the fade completes; FadeIn sets it again on the
			// static instance before loading.
			gc.historia = true;
			gc.SaveGameStatus();
		}
	}
}
