using UnityEngine;
using I2.Loc;

public class prefincontrol : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows the localized "prefin" guide text once, when the scene starts.
		GuiaController.ShowGuide(LocalizationManager.GetTermTranslation("prefin"));
	}

}
