using UnityEngine;

/// <summary>
/// Buttons that open store pages for other games, plus Volver, which returns to the Menu scene.
/// </summary>
public class othergamescontroller : MonoBehaviour {
	void Volver(){
		Application.LoadLevel("Menu");
	}
	void BlocksQuiz(){
		string url="";
		// The hl=es parameter asks the store for the Spanish listing.
		url = "https://play.google.com/store/apps/details?id=com.pelratra.blockquiz&hl=es";
		Application.OpenURL(url);
	}
	void LostTown(){
		string url="";
		url = "https://play.google.com/store/apps/details?id=com.pelratra.losttown&hl=es";
		Application.OpenURL(url);
	}
	void Chronos(){
		string url="";
		url = "https://play.google.com/store/apps/details?id=com.pelratra.chronosmission&hl=es";
		Application.OpenURL(url);
	}
	void DreamBox(){
		string url="";
		url = "https://play.google.com/store/apps/details?id=com.pelratra.dreambox&hl=es";
		Application.OpenURL(url);
	}
	void Button(){
		string url="";
		url = "https://play.google.com/store/apps/details?id=com.pelratra.buttons&hl=es";
		Application.OpenURL(url);
	}
	void SkullIsland(){
		string url="";
		url = "https://play.google.com/store/apps/details?id=com.pelratra.skullisland&hl=es";
		Application.OpenURL(url);
	}
}
