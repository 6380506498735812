/*
 * Sets the left painting's sprite to its solved or unsolved image from the saved PuzleCuadro flag
 * at the end of the first frame. It shows the Guide4 guide once the letter is read, unless that
 * guide is already marked.
 */
using System.Collections;
using UnityEngine;
//Control del alpha del puzle del cuadro
public class ControlCuadromini : MonoBehaviour {
	GameController gc;
	void Awake()
	{
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
	}
	void Start () 
	{
		StartCoroutine(Start2());
		//Llamar a la guia
		if(!gc.Guide4 && gc.cartaLeida){GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide4"));}
	}
	IEnumerator Start2()
	{
		yield return new WaitForEndOfFrame();
		if(gc.PuzleCuadro){gameObject.GetComponent<tk2dSprite>().SetSprite("cuadro_izquierda_resuelto");}
		else{gameObject.GetComponent<tk2dSprite>().SetSprite("cuadro_izquierda_sin_resolver");}
	}
}
