using System.Collections.Generic;
using System.Collections;//necessary to work with IEnumerator
using UnityEngine;//Basic unity engine needed to work with unity

public class Puzzle1Logic2 : MonoBehaviour
{
	public int[] piecesrot;
	public GameObject[] pieces;
	GameController gc;
	TextController hintController;
	void Awake()
	{
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
		if(hintController==null){hintController=GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();}
	}
	void Start()//Called once before the 1st actualization of the scene.Here we start the variables and prepare the scene
	{
		// Pieces are paired with piecesrot by index. ControlPieza finds the touched piece by name,
		// so each piece needs a unique name.
		pieces=GameObject.FindGameObjectsWithTag("pieces");//busca los cuadros que componen el puzzle que tengan el tag pieces y los mete en un array.
		piecesrot= new int[pieces.Length];
		StartPuzle();
	}
	//Rotacion aleatoria de las piezas del puzle
	void StartPuzle()
	{
		if(!gc.PuzleCuadro){
			for(int i = 0 ;i < pieces.Length;i++){
				// The int Random.Range excludes 4, so it picks one of four angles. Value 3 gives
				// 0, so a piece can start already in place.
				int randomrot=Random.Range(0,4);
				if(randomrot==0){piecesrot[i]=-90;pieces[i].GetComponent<Transform>().localEulerAngles= new Vector3(0,0,piecesrot[i]);}
				else if(randomrot==1){piecesrot[i]=-180;pieces[i].GetComponent<Transform>().localEulerAngles= new Vector3(0,0,piecesrot[i]);}
				else if(randomrot==2){piecesrot[i]=-270;pieces[i].GetComponent<Transform>().localEulerAngles= new Vector3(0,0,piecesrot[i]);}
				else if(randomrot==3){piecesrot[i]=0;pieces[i].GetComponent<Transform>().localEulerAngles= new Vector3(0,0,piecesrot[i]);}
			}
		}
	}
	//Al tocar las piezas rotan 90 grados.Basado en el Tutorial de rotacion de piezas y soluciones de rotacion de http://stackoverflow.com/questions/3451553/value-wrapping-in-c-sharp
	void ControlPieza(tk2dUIItem source)
	{
		// Once PuzleCuadro is set, touches do nothing, so the hint and save in Resuelto run once.
		if(!gc.PuzleCuadro){
			source.audio.Play();
			for(int i = 0 ;i < pieces.Length;i++){
				// Angles only go down by 90, and C# % keeps the sign, so they cycle -90, -180,
				// -270, 0. For example, (-270-90)%360 = -360%360 = 0.
				if(pieces[i].name==source.name){piecesrot[i]=(piecesrot[i]-90)%360;pieces[i].GetComponent<Transform>().localEulerAngles= new Vector3(0,0,piecesrot[i]);}
			}
			Resuelto();
		}
	}
	//Cuando se resuelve el puzle se pone como resuelto.
	public bool Resuelto(){
		// The puzzle is solved only when every angle is exactly 0. An empty piece list counts as
		// solved.
		for(int i = 0 ;i < piecesrot.Length;i++){
			if(piecesrot[i]!=0){return false;}
		}
		gc.PuzleCuadro=true;
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("resueltopuzle"));
		gc.SaveGameStatus();
		return true;
	}
}
