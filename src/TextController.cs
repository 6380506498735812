/*
 * Shows hint text on a background sprite and hides both after TimeToClose seconds.
 */
using UnityEngine;
using System.Collections;
using TMPro;
public class TextController : MonoBehaviour {
	public TextMeshPro hints;
	private SpriteRenderer backgroundHint;
	public float TimeToClose;
	public bool inUse;
	
	
		void Start () {
		backgroundHint = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<SpriteRenderer>();
	}
	
	public void ShowHints(string pista){
			hints.text = pista;
			// Only the first hint of a showing starts the close timer. A hint that arrives while
			// inUse replaces the text but closes on the earlier timer.
			if(!inUse) {
			backgroundHint.enabled=true;
			StopCoroutine(Close());
				StartCoroutine(Close());
			}
		inUse = true;
	}
	
	IEnumerator Close(){
		yield return new WaitForSeconds(TimeToClose);
		backgroundHint.enabled=false;
		hints.text = string.Empty;
		inUse = false;
	}
}
