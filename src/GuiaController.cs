/*
 * Shows a hint by moving the object named Personaje to local height 80 and writing the text into
 * pista; closing moves it to 2500.
 */
using UnityEngine;
using TMPro;

public static  class GuiaController {
	public static void ShowGuide(string hint){		
		Transform puntos = GameObject.Find ("Personaje").GetComponent<Transform> ();
		puntos.localPosition = new Vector3(0, 80, -4);
		TextMeshPro hintTxt = GameObject.Find("pista").GetComponent<TextMeshPro>();
		hintTxt.text = hint;
	}

	public static void CloseGuide() {
		Transform puntos = GameObject.Find ("Personaje").GetComponent<Transform> ();
		puntos.localPosition = new Vector3(0, 2500, -4);
	}
}
