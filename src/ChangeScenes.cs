/*
 * ChangeScene hands the inspector-set scene to the "Fader" Transition and starts its fade; Start
 * must have found the fader first.
 */
using UnityEngine;

public class ChangeScenes : MonoBehaviour {
	
		public string scene;
		Transition tr;
	
	void Start () {
		if (tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
	}
	
	
	
	public void ChangeScene () {
			tr.sceneToChange = scene;
			tr.fadedNow = true;
		}
			
}
