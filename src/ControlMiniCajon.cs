using UnityEngine;
//Control de estado de puzle de cuadro,medallon,caja de medallones y cuadros (los cuadro en la pared solo hacen de overflow del puzle) ambos huelos contrarios al puzle
public class ControlMiniCajon : MonoBehaviour {
	GameController gc;
	public tk2dSprite cuadro;
	public tk2dSprite cuadroabierto;
	public tk2dSprite minimedallon;
	void Awake()
	{
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
	}
	void Start () 
	{
		Start2();
		Cuadros();
	}
	//Controla el sprite del cajon del mueble
	void Start2()
	{
		// These sprite names must exist in the tk2d sprite collection.
		if(gc.Cajamedallones){gameObject.GetComponent<tk2dSprite>().SetSprite("caja_medallones_abierta");}
		else {gameObject.GetComponent<tk2dSprite>().SetSprite("caja_medallones_cerrada");}
	}
	//Controlan el sprite de los cuadros
	void Cuadros()
	{
			// Solved: the open painting shows, and the small medallion shows only until
			// MedallonVerde has been picked up.
			if(gc.PuzleCuadro){
				if(gc.MedallonVerde){minimedallon.color=Color.clear;}
				else {minimedallon.color=Color.white;}
				cuadro.color=Color.clear;
				cuadroabierto.color=Color.white;
			}
			else{
				// Unsolved: only the closed painting shows, and the medallion is always hidden.
				cuadro.color=Color.white;
				cuadroabierto.color=Color.clear;
				minimedallon.color=Color.clear;
			}
	}

}
