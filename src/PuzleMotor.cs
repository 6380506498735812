using UnityEngine;
//Control del puzle del panel de control del deposito
public class PuzleMotor : MonoBehaviour {
	/// <summary>
	/// int1 to int6 are the switch states. True means on: the switch is at 0 degrees and its lamp
	/// is white.
	/// </summary>
	public bool int1;
	public bool int2;
	public bool int3;
	public bool int4;
	public bool int5;
	public bool int6;

	public tk2dSprite luz1;
	public tk2dSprite luz2;
	public tk2dSprite luz3;
	public tk2dSprite luz4;
	public tk2dSprite luz5;
	public tk2dSprite luz6;
	public tk2dSprite luxverde;
	TextController hintController;
	GameController gc;
	InventoryController iv ;
	void Awake()
	{
		iv=InventoryController._instance;
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
		if(hintController==null){hintController=GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();}
	}
	//Aseguramos el inicio del puzle
	void Start()
	{
		StartPuzle();
	}
	//Comprobamos si el puzle esta completado
	void Update()
	{
		PuzleResuelto();
	}
	//Al pulsar los botones cambia el estado de el panel de luces
	void ControlPuzle(tk2dUIItem source)
	{
		// Once MotorDeposito is solved, the switches no longer respond.
		if(!gc.MotorDeposito){
			audio.Play();

			// The rotation is applied to the parent, so each tk2dUIItem named interruptorN must be
			// a child of its visible switch.
			if(source.name=="interruptor1")
			{
				int1=!int1;
				// Off rotates the parent to 180 and hides the lamp. On rotates it back to 0 and
				// shows the lamp.
				if(!int1){source.transform.parent.localEulerAngles = new Vector3 (0,0,180);luz1.color=Color.clear;}
				else{source.transform.parent.localEulerAngles = new Vector3 (0,0,0);luz1.color=Color.white;}
			}
			if(source.name=="interruptor2")
			{
				int2=!int2;
				if(!int2){source.transform.parent.localEulerAngles = new Vector3 (0,0,180);luz2.color=Color.clear;}
				else{source.transform.parent.localEulerAngles = new Vector3 (0,0,0);luz2.color=Color.white;}
			}
			if(source.name=="interruptor3")
			{
				int3=!int3;
				if(!int3){source.transform.parent.localEulerAngles = new Vector3 (0,0,180);luz3.color=Color.clear;}
				else{source.transform.parent.localEulerAngles = new Vector3 (0,0,0);luz3.color=Color.white;}
			}
			if(source.name=="interruptor4")
			{
				int4=!int4;
				if(!int4){source.transform.parent.localEulerAngles = new Vector3 (0,0,180);luz4.color=Color.clear;}
				else{source.transform.parent.localEulerAngles = new Vector3 (0,0,0);luz4.color=Color.white;}
			}
			if(source.name=="interruptor5")
			{
				int5=!int5;
				if(!int5){source.transform.parent.localEulerAngles = new Vector3 (0,0,180);luz5.color=Color.clear;}
				else{source.transform.parent.localEulerAngles = new Vector3 (0,0,0);luz5.color=Color.white;}
			}
			if(source.name=="interruptor6")
			{
				int6=!int6;
				if(!int6){source.transform.parent.localEulerAngles = new Vector3 (0,0,180);luz6.color=Color.clear;}
				else{source.transform.parent.localEulerAngles = new Vector3 (0,0,0);luz6.color=Color.white;}
			}
		}
		
	}
	//Con esta combinación y con el puzle sin resolver la luz verde se enciende y se guarda el puzle como resuelto.
	void PuzleResuelto()
	{
		// The solution for switches 1 to 6 is on, off, on, on, off, off. This is checked every
		// frame, and the MotorDeposito check makes it fire only once.
		if(int1 && !int2 && int3 && int4 && !int5 && !int6 && !gc.MotorDeposito)
		{
			luxverde.color=Color.white;
			gc.MotorDeposito=true;
			gc.SaveGameStatus();
			luz1.audio.Play();
		}
	}
	//Si no esta resuelto lo empieza apagado y si lo esta muestra la combinacion correcta con la luz verde encendida.
	void StartPuzle()
	{
		// Unsolved: the panel always starts fully off, whatever values the inspector holds.
		if(!gc.MotorDeposito){
			luz1.color=Color.clear;
			luz2.color=Color.clear;
			luz3.color=Color.clear;
			luz4.color=Color.clear;
			luz5.color=Color.clear;
			luz6.color=Color.clear;
			int1=false;
			int2=false;
			int3=false;
			int4=false;
			int5=false;
			int6=false;	
			luxverde.color=Color.clear;
		}
		else{
			// Solved: this pattern matches the one in PuzleResuelto, so both must change together.
			// The sound plays again on every load.
			luz1.color=Color.white;
			luz2.color=Color.clear;
			luz3.color=Color.white;
			luz4.color=Color.white;
			luz5.color=Color.clear;
			luz6.color=Color.clear;
			int1=true;
			int2=false;
			int3=true;
			int4=true;
			int5=false;
			int6=false;	
			luxverde.color=Color.white;
			luz1.audio.Play();
		}
	}
}
