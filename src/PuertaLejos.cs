/*
 * Shows the entrance door sprite and the open mailbox sprite only when the saved PuertaEntradaCasa
 * and BuzonAbierto flags are set, applied at the end of the first frame. Start also shows the
 * Guide1 guide while that flag is false.
 */
using System.Collections;
using UnityEngine;
//Control de estados de llave del buzon y puerta de entrada
public class PuertaLejos : MonoBehaviour {
	GameController gc;
	public tk2dSprite buzon;
	
	void Awake()
	{
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();Debug.Log(I2.Loc.LocalizationManager.GetTermTranslation("Test1"));}
	}
	void Start () 
	{
		if(!gc.Guide1){GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide1"));}
		StartCoroutine(Start2());
	}
	IEnumerator Start2()
	{
		yield return new WaitForEndOfFrame();
		if(gc.PuertaEntradaCasa){gameObject.GetComponent<tk2dSprite>().color=Color.white;}
		else{gameObject.GetComponent<tk2dSprite>().color=Color.clear;}
		if(gc.BuzonAbierto){buzon.color=Color.white;}
		else{buzon.color=Color.clear;}
	}
}
