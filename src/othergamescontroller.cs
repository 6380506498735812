/*
 * Returns to the Menu scene, or opens the store page of one of several other titles, with one
 * method per button.
 */
using UnityEngine;

public class othergamescontroller : MonoBehaviour {
	/// <summary>
	/// Loading by name needs Menu to be in the build's scene list.
	/// </summary>
	void Volver(){
		Application.LoadLevel("Menu");
	}
	/// <summary>
	/// Each of these opens a fixed address in an external browser or store app.
	/// </summary>
	void BlocksQuiz(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelratra.blockquiz&hl=es");
	}
	void LostTown(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelratra.losttown&hl=es");
	}
	void Chronos(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelratra.chronosmission&hl=es");
	}
	void DreamBox(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelratra.dreambox&hl=es");
	}
	void Button(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelratra.buttons&hl=es");
	}
	void SkullIsland(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelratra.skullisland&hl=es");
	}
}
