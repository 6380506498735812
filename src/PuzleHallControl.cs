/*
 * Runs a four-light puzzle: each Luz button cycles its light through four colours, and
 * ControlLuces shows the matching sprite every frame. PuzleResuelto accepts 0, 3, 2, 1, then sets
 * GameController.PuzleHall, opens the drawer and saves. AbrirCajon restores the state on load, and
 * CogerLlave gives the key to the inventory once.
 */
using UnityEngine;

public class PuzleHallControl : MonoBehaviour
{
	TextController hintController;
	GameController gc;
	public tk2dSprite cajon;
	public int luz1;
	public int luz2;
	public int luz3;
	public int luz4;
	public tk2dSprite l1;
	public tk2dSprite l2;
	public tk2dSprite l3;
	public tk2dSprite l4;
	void Awake ()
	{
		//We get components at the very first frame,if not,might crash if you are only working on this scene
		if (gc == null) {
			gc = GameObject.Find ("GameController").GetComponent<GameController> ();
		}
		if (hintController == null) {
			hintController = GameObject.FindGameObjectWithTag ("Pergamino").GetComponent<TextController> ();
		}
	}
	void Start ()
	{
		AbrirCajon ();
		if (gc.Guide3 == false) {
			GuiaController.ShowGuide (I2.Loc.LocalizationManager.GetTermTranslation("Guide3"));
		}
	}
	void Update ()
	{
		ControlLuces ();
		PuzleResuelto ();
	}
	/// <summary>
	/// Needs the puzzle solved and the key not yet taken. Before the solve, only the hint is shown.
	/// </summary>
	void CogerLlave ()
	{
		if (gc.PuzleHall == true && gc.LlaveAseo == false) {
			InventoryController._instance.AddItems (this.gameObject);
			audio.Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			hintController.ShowHints (I2.Loc.LocalizationManager.GetTermTranslation("llavevieja"));
			gc.LlaveAseo = true;
			gc.SaveGameStatus ();
		}
		if (gc.PuzleHall == false) {
			hintController.ShowHints (I2.Loc.LocalizationManager.GetTermTranslation("resolverpuzle"));
		}
	}
	void ControlPuzle (tk2dUIItem source)
	{
		// Buttons stop changing the lights once solved.
		if (gc.PuzleHall == false) {
			if (source.name == "Luz1") {
				// Modulo 4 wraps the value, so 3 returns to 0. Taking light 2 from 0 to 3 needs
				// three presses.
				luz1 = (luz1 + 1) % 4;
				source.audio.Play ();
			} else if (source.name == "Luz2") {
				luz2 = (luz2 + 1) % 4;
				source.audio.Play();
				
			} else if (source.name == "Luz3") {
				luz3 = (luz3 + 1) % 4;
				source.audio.Play();
				
			} else if (source.name == "Luz4") {
				luz4 = (luz4 + 1) % 4;
				source.audio.Play();
			}
		}
		
	}
	
	void ControlLuces ()
	{
		// Value to sprite, going by the sprite names: 0 yellow, 1 blue, 2 red, 3 green.
		if (luz1 == 0) {
			l1.SetSprite("luz_amarilla_puzle_hall");
		} else if (luz1 == 1) {
			l1.SetSprite("luz_azul_puzle_hall");
		} else if (luz1 == 2) {
			l1.SetSprite("luz_roja_puzle_hall");
		} else if (luz1 == 3) {
			l1.SetSprite("luz_verde_puzle_hall");
		}
		if (luz2 == 0) {
			l2.SetSprite("luz_amarilla_puzle_hall");
		} else if (luz2 == 1) {
			l2.SetSprite("luz_azul_puzle_hall");
		} else if (luz2 == 2) {
			l2.SetSprite("luz_roja_puzle_hall");
		} else if (luz2 == 3) {
			l2.SetSprite("luz_verde_puzle_hall");
		}
		if (luz3 == 0) {
			l3.SetSprite("luz_amarilla_puzle_hall");
		} else if (luz3 == 1) {
			l3.SetSprite("luz_azul_puzle_hall");
		} else if (luz3 == 2) {
			l3.SetSprite("luz_roja_puzle_hall");
		} else if (luz3 == 3) {
			l3.SetSprite("luz_verde_puzle_hall");
		}
		if (luz4 == 0) {
			l4.SetSprite("luz_amarilla_puzle_hall");
		} else if (luz4 == 1) {
			l4.SetSprite("luz_azul_puzle_hall");
		} else if (luz4 == 2) {
			l4.SetSprite("luz_roja_puzle_hall");
		} else if (luz4 == 3) {
			l4.SetSprite("luz_verde_puzle_hall");
		}
	}
	
	void PuzleResuelto ()
	{
		// By the same mapping, the target is yellow, green, red, blue. The PuzleHall check keeps
		// this from repeating every frame.
		if (luz1 == 0 && luz2 == 3 && luz3 == 2 && luz4 == 1 && gc.PuzleHall == false) {
			
			cajon.audio.Play ();
			gc.PuzleHall=true;
			AbrirCajon();
			gc.SaveGameStatus ();
			
		}
		
	}
	/// <summary>
	/// When solved, it shows the drawer, and the key sprite only while LlaveAseo is false. When
	/// unsolved, it hides both.
	/// </summary>
	void AbrirCajon(){
		if (gc.PuzleHall==true) {
			cajon.color=Color.white;
			if(gc.LlaveAseo==false){
				gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}else{
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
			
		}else if(gc.PuzleHall==false){
			cajon.color=Color.clear;
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}
