using UnityEngine;

public class closeAndroid : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	// Update is called once per frame
	void Update () {
		// Escape (Android back), Menu or Home quits the app.
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.Home)) 
			Application.Quit();
	}
}
