/*
 * Shows both the green and red light sprites and plays this object's sound only when the motor
 * puzzle is saved as solved. Otherwise it hides both.
 */
using UnityEngine;
//Control del panel de luces del DepositoDerecho
public class minimotor : MonoBehaviour {
	GameController gc;
	public tk2dSprite luzverde;
	public tk2dSprite luzrojas;
	void Awake()
	{
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
	}
	void Start () 
	{
		if(!gc.MotorDeposito){
			luzverde.color=Color.clear;
			luzrojas.color=Color.clear;
		}
		else {
			luzverde.color=Color.white;
			luzrojas.color=Color.white;
			audio.Play();
		}
	}
}
