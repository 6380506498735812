/*
 * The clock sprite is chosen on Start from two GameController flags: solved with MedioMedallon
 * set, solved with it unset, or unsolved. ChangeScene hands scene to the fader and flags it to
 * start.
 */
using UnityEngine;

public class relojcontrol : MonoBehaviour {

	public string scene;
	private Transition tr;
	private GameController gc;
	public tk2dSprite reloj;


	void Awake()
	{
		if (gc==null)
		{
			gc=GameObject.Find("GameController").GetComponent<GameController>();
		}

		if(tr == null)
		{
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
	}

	void Start ()
	{
		if(gc.PuzleReloj &&gc.MedioMedallon)
		{
			reloj.SetSprite("reloj_hall_resuelto");
		}
		else if(gc.PuzleReloj &&!gc.MedioMedallon)
		{
			reloj.SetSprite("reloj_hall_resuelto_con_medallon");
		}
		else
		{
			reloj.SetSprite("reloj_hall_sin_resolver");
		}
	}

	public void ChangeScene() {
		
		tr.sceneToChange = scene;
		tr.fadedNow = true;
		
	}

}
