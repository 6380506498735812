using UnityEngine;

public class Controhabprincipal : MonoBehaviour {
	
	GameController gc;
	
	void Awake()
	{
		//We get components at the very first frame,if not,might crash if you are only working on this scene
		if(gc == null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	void Start () {
		// The guide shows on every load while Guide6 stays false. This class never sets it.
		if (gc.Guide6 == false) {
			GuiaController.ShowGuide (I2.Loc.LocalizationManager.GetTermTranslation("Guide6"));
		}
	}

}
