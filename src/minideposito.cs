/*
 * Sets the depot drawer sprite from saved flags at Start. It stays hidden until PuzleDeposito is
 * set, then shows the open drawer with the item while PiedraHorno is false, or the empty open
 * drawer once it is true.
 */
using UnityEngine;

public class minideposito : MonoBehaviour {
	GameController gc;
	public tk2dSprite cajondeposito;
	
	void Awake()
	{
		if (gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	
	void Start () {
		
		
	
		if (gc.PuzleDeposito==true && gc.PiedraHorno==true){cajondeposito.color=Color.white;cajondeposito.SetSprite("minipuerta_abierta_deposito");}
		
		else if(gc.PuzleDeposito==true && gc.PiedraHorno==false){cajondeposito.color=Color.white;cajondeposito.SetSprite("minipuerta_abierta_deposito_con_piedra");}
		else{cajondeposito.color=Color.clear;}
	}
}
