/*
 * When showText is called, shows the localized text for key in the shared hint panel found through
 * the Pergamino tag.
 */
using UnityEngine;

public class ShowText : MonoBehaviour {
		public string key;
		private TextController hintController;
		
		void Awake(){
		if(hintController == null){
			hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}
			void showText(){
				hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation(key));
	}
}
