using UnityEngine;

/// <summary>
/// Scene fader on the object tagged "Fader". Each scene starts black and fades in. Callers set
/// sceneToChange, then fadedNow; the fader then fades to black and loads sceneToChange.
/// </summary>
public class Transition : MonoBehaviour {
	public float fadeSpeed = 1.5f;
	public bool sceneStarting = true;
	public bool fadedNow;
	public string sceneToChange;
	bool loading;

	void Update(){
		if(sceneStarting){
			StartScene();
		}
		if(fadedNow){
			EndScene();
		}
	}
	void FadeToClear(){
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	void FadeToBlack(){
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.black, fadeSpeed * Time.deltaTime);
	}
	void StartScene(){
		FadeToClear();
		// Snaps to clear once nearly clear, and drops the collider that blocks taps.
		if(gameObject.GetComponent<SpriteRenderer>().color.a <= 0.15f){
			gameObject.GetComponent<SpriteRenderer>().color = Color.clear;
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			sceneStarting = false;
		}
		// While fading in, a change asked for is cancelled, as the collider blocks it.
		if(sceneStarting){
			fadedNow = false;
		}
	}
	void EndScene(){
		GetComponent<SpriteRenderer>().enabled = true;
		gameObject.GetComponent<BoxCollider2D>().enabled = true;
		FadeToBlack();
		// Once nearly black the next scene loads, once.
		if(gameObject.GetComponent<SpriteRenderer>().color.a >= 0.99f && !loading){
			loading = true;
			Application.LoadLevel(sceneToChange);
		}
	}
}
