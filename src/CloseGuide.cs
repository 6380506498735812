/*
 * Marks the guide named by keyname as seen on GameController, saves the game and closes the guide
 * through GuiaController.
 */
using UnityEngine;
using System.Collections;

public class CloseGuide : MonoBehaviour {
	
	GameController gc;
	public string keyname;
	
	void Start () {
	
		if (gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	
	/// <summary>
	/// The save and close at the end run for every keyname, including unrecognised ones. Guide7
	/// also starts Change, which waits one second and then loads "finalparteuno" directly instead
	/// of going through the fader.
	/// </summary>
	void Close () {
		
		if (keyname == "Guide1") {gc.Guide1=true;}
		
		else if (keyname == "Guide2") {gc.Guide2=true;}
		else if (keyname == "Guide3") {gc.Guide3=true;}
		else if (keyname == "Guide4") {gc.Guide4=true;}
		else if (keyname == "Guide5") {gc.Guide5=true;}
		else if (keyname == "Guide6") {gc.Guide6=true;}
		else if (keyname == "Guide7"){
			gc.SaveGameStatus();
			GuiaController.CloseGuide();
			StartCoroutine(Change());
			}
		
		gc.SaveGameStatus();
		GuiaController.CloseGuide();
	}
	
	IEnumerator Change () {
		yield return new WaitForSeconds(1);
		Application.LoadLevel("finalparteuno");
	}
}
