using UnityEngine;
//Basicamente guarda cuando se ha leido la carta
public class SubCartaControl : MonoBehaviour {
	GameController gc;

	void Awake()
	{
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
	}
	void Start () 
	{
		// Opening this scene marks the letter as read, and it is saved only the first time.
		if(!gc.cartaLeida){gc.cartaLeida=true;gc.SaveGameStatus();}
	}
}
