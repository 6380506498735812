/*
 * Runs a four-dial code lock. Button presses step four counters, each counter picks the sprite for
 * its box, and a check every frame marks the puzzle solved in the shared GameController and saves.
 * Once that flag is set, the dials stop changing and the boxes show the fixed answer sprites.
 */
using UnityEngine;

public class ControlPuzlePasillo : MonoBehaviour {
	
	private TextController hintController;
	private GameController gc;
	/// <summary>
	/// Dial values, kept in 0..7 by ControlPuzle; each one selects one of eight sprites in
	/// ControlBoxes.
	/// </summary>
	public int b1, b2, b3,b4;
	public tk2dSprite box1,box2,box3,box4;
	
	void Awake(){
		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintController == null){
			hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}
	void Start () {
		// Drawing the boxes here makes a reloaded, already solved puzzle show its answer straight
		// away.
		ControlBoxes();
		if(!gc.Guide3){
			GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide3"));
		}
	}
	
	
	void Update () {
		PuzleResuelto();
	}
	/// <summary>
	/// Buttons named b1 to b4 raise the matching dial and b5 to b8 lower it, stopping at 7 and 0
	/// instead of wrapping, so b1 at 7 stays 7. Presses are ignored once the puzzle is solved, but
	/// the boxes are redrawn either way.
	/// </summary>
	void ControlPuzle(tk2dUIItem source){	
		if(!gc.PuzlePasillo){
			if(source.name == "b1"){
				if(b1 != 7)b1+=1;
			}
			else if(source.name == "b5" && b1 != 0) b1 -=1;
			if( source.name == "b2"){ 
				if(b2 != 7)b2+=1;
			}
			else if(source.name == "b6" && b2 != 0) b2 -=1;
			if( source.name == "b3"){ 
				if(b3 != 7)b3+=1;
			}
			else if(source.name == "b7" && b3 != 0) b3 -=1;
			if( source.name == "b4"){ 
				if(b4 != 7)b4+=1;
			}
			else if(source.name == "b8" && b4 != 0) b4 -=1;
		}
		ControlBoxes();
	}
	void ControlBoxes(){
		if(!gc.PuzlePasillo){
			// Boxes 1 and 2 show letters and boxes 3 and 4 show digits; value n selects the n-th
			// sprite of each list.
			if(b1 == 0) box1.SetSprite("boton_A");
			else if(b1 == 1) box1.SetSprite("boton_B");
			else if(b1 == 2) box1.SetSprite("boton_F");
			else if(b1 == 3) box1.SetSprite("boton_H");
			else if(b1 == 4) box1.SetSprite("boton_J");
			else if(b1 == 5) box1.SetSprite("boton_O");
			else if(b1 == 6) box1.SetSprite("boton_U");
			else if(b1 == 7) box1.SetSprite("boton_X");
			if(b2 == 0) box2.SetSprite("boton_A");
			else if(b2 == 1) box2.SetSprite("boton_B");
			else if(b2 == 2) box2.SetSprite("boton_F");
			else if(b2 == 3) box2.SetSprite("boton_H");
			else if(b2 == 4) box2.SetSprite("boton_J");
			else if(b2 == 5) box2.SetSprite("boton_O");
			else if(b2 == 6) box2.SetSprite("boton_U");
			else if(b2 == 7) box2.SetSprite("boton_X");
			if(b3 == 0) box3.SetSprite("boton_1");
			else if(b3 == 1) box3.SetSprite("boton_2");
			else if(b3 == 2) box3.SetSprite("boton_3");
			else if(b3 == 3) box3.SetSprite("boton_4");
			else if(b3 == 4) box3.SetSprite("boton_5");
			else if(b3 == 5) box3.SetSprite("boton_6");
			else if(b3 == 6) box3.SetSprite("boton_7");
			else if(b3 == 7) box3.SetSprite("boton_8");
			if(b4 == 0) box4.SetSprite("boton_1");
			else if(b4 == 1) box4.SetSprite("boton_2");
			else if(b4 == 2) box4.SetSprite("boton_3");
			else if(b4 == 3) box4.SetSprite("boton_4");
			else if(b4 == 4) box4.SetSprite("boton_5");
			else if(b4 == 5) box4.SetSprite("boton_6");
			else if(b4 == 6) box4.SetSprite("boton_7");
			else if(b4 == 7) box4.SetSprite("boton_8");
		}
		else{
			// Solved layout: these are the sprites for values 4, 3, 7 and 1, the combination
			// PuzleResuelto tests for.
			box1.SetSprite("boton_J");
			box2.SetSprite("boton_H");
			box3.SetSprite("boton_8");
			box4.SetSprite("boton_2");
		}
	}
	void PuzleResuelto(){
		// Runs every frame from Update; the flag test makes the sound, hint and save happen only
		// once. Example: b1 at 4 shows boton_J, b2 at 3 boton_H, b3 at 7 boton_8 and b4 at 1
		// boton_2.
		if(b1 == 4 && b2 == 3 && b3 == 7 && b4 == 1 && !gc.PuzlePasillo){
			audio.Play();		
			gc.PuzlePasillo = true;	
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("estupendo"));	
			gc.SaveGameStatus();
		}
	}
}
