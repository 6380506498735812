/*
 * Fades this object's sprite to clear when the scene starts and to black on request, using two
 * flags checked each frame in Update.
 */
using UnityEngine;

public class TestFade : MonoBehaviour {
	public float fadeSpeed = 1.5f;
	public bool sceneStarting = true;
	public bool faded,ahora;
	public bool fadedNow = true;
	
	void Awake()
	{
	
	}
	/// <summary>
	/// StartScene runs before EndScene in the same frame and clears fadedNow while it is still
	/// fading in, so a FadeOut made during a fade-in is dropped.
	/// </summary>
	void Update(){
		if(sceneStarting){
			StartScene();
		}
		if(fadedNow){
			EndScene();
		}
	}
	void FadeToClear(){
		// Lerp moves the color fadeSpeed * deltaTime of the remaining way each frame; at 1.5 and
		// 60 fps that is 2.5 percent, so alpha only approaches its target.
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	void FadeToBlack(){
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.black, fadeSpeed * Time.deltaTime);
	}
	void StartScene(){
		FadeToClear();
		// This waits for alpha to be nearly zero, so fading in takes many frames.
		if(gameObject.GetComponent<SpriteRenderer>().color.a < 0.01f){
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
		
		// Once the sprite is nearly black, the collider is turned on and FadeIn starts the fade
		// back to clear.
		if(gameObject.GetComponent<SpriteRenderer>().color.a >= 0.99f){	
			gameObject.GetComponent<BoxCollider2D>().enabled= true;
			FadeIn();
		}
	}
	void FadeIn(){
		sceneStarting = true;
	}
	public void FadeOut(){
		fadedNow = true;
	}
}
