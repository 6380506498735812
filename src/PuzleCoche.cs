/*
 * Drives a car-dial puzzle in three stages held as GameController flags: placing the green car
 * from the inventory (CocheUsado), turning three cars to the right positions (PuzleCoche), then
 * taking the key from the drawer (LlaveCoche). Each stage saves the game. Start redraws the cars
 * and the drawer from the flags, so a reloaded scene matches saved progress, and Update checks the
 * solution every frame.
 */
using UnityEngine;

public class PuzleCoche : MonoBehaviour {
	private TextController hintController;
	private GameController gc;
	private InventoryController iv;
	public tk2dSprite cajon;
	/// <summary>
	/// Car positions, kept in 0..7. Sprite names use position plus one, so position 0 is frame 1
	/// and position 7 is frame 8.
	/// </summary>
	public int coche1, coche2, coche3;
	public tk2dSprite c1,c2,c3;
	public string Clave;
	
	void Awake(){
		iv = InventoryController._instance;
		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintController == null){
			hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}
	
	void Start () {
		AbrirCajon();
		Coche1graficos();
		if(!gc.Guide3){
			GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide3"));
		}
	}
	
	void Update () {
		PuzleResuelto();
	}
	/// <summary>
	/// This object is the key itself: when taken it goes into the inventory and its renderer is
	/// hidden. The two checks are separate, so once the puzzle is solved and the key taken, a click
	/// does nothing.
	/// </summary>
	void CogerLlave(){
		if(gc.PuzleCoche && !gc.LlaveCoche){
			InventoryController._instance.AddItems(gameObject);
			audio.Play();
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("tengollavecoche"));
			gc.LlaveCoche=true;
			gc.SaveGameStatus();
		}
		if(!gc.PuzleCoche){
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("resolverpuzle"));
		}
	}
	/// <summary>
	/// Each button advances its car by one modulo 8, so coche2 at 7 wraps to 0 and shows
	/// coche_rojo_1. Turning needs the car placed and the puzzle unsolved; with no car, only a hint
	/// is shown.
	/// </summary>
	void ControlPuzle(tk2dUIItem source){
		if(!gc.PuzleCoche && gc.CocheUsado){
			if(source.name == "Boton1"){
				coche1 = (coche1+1)%8;
				c1.SetSprite("coche_verde_"+(coche1+1));
			}
			if(source.name == "Boton2"){
				coche2 = (coche2+1)%8;
				c2.SetSprite("coche_rojo_"+(coche2+1));
			}
			if(source.name == "Boton3"){
				coche3 = (coche3+1)%8;
				c3.SetSprite("coche_beige_"+(coche3+1));
			}
		}
		else if (!gc.CocheUsado) hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("nofuncionapuzle"));
	}
	void PonerCoche(){
		// The highlighted item must be named Clave and the car not yet placed; the item is then
		// removed, the flag saved and the inventory saved.
		if(iv.items[iv.CurrentSelected].name==Clave && iv.activateHighLight && !gc.CocheUsado){
			iv.itemsEncontrados -= 1;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.CocheUsado = true;
			gc.SaveGameStatus();
			Coche1graficos();
			c1.audio.Play();
			iv.SaveInventory();
		}
		else if (iv.items[iv.CurrentSelected].name!=Clave && iv.activateHighLight && !gc.CocheUsado ) {
			// Random.Range with ints excludes the upper bound, so rnd is 0, 1 or 2, one per
			// wrong-item line.
			int rnd = Random.Range(0,3);
			if(rnd == 0){
				hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
			} 
			else if (rnd ==1){
				hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
			}
			else if (rnd == 2){
				hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
			} 
		}
		else if(!gc.CocheUsado){
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("faltacoche"));
		}
	}
	void Coche1graficos(){
		// Before the car is placed, the green slot shows an empty sprite; once the puzzle is
		// solved, all three cars show their answer frames.
		if(gc.CocheUsado && !gc.PuzleCoche) c1.SetSprite("coche_verde_1");
		else if(!gc.CocheUsado && !gc.PuzleCoche) c1.SetSprite("sin_coche");
		else{
			c1.SetSprite("coche_verde_1");
			c2.SetSprite("coche_rojo_5");
			c3.SetSprite("coche_beige_8");
		}
	}
	void AbrirCajon(){
		// The key's renderer is visible only while the drawer is open and the key has not been
		// taken.
		if(gc.PuzleCoche){
			cajon.color = Color.white;
			if(!gc.LlaveCoche){
				gameObject.GetComponent<SpriteRenderer>().enabled=true;
			}
			else gameObject.GetComponent<SpriteRenderer>().enabled=false;
		}
		else if(!gc.PuzleCoche){
			cajon.color = Color.clear;
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
		}
	}
	void PuzleResuelto(){
		// The answer is positions 0, 4 and 7, drawn as coche_verde_1, coche_rojo_5 and
		// coche_beige_8, which matches the solved layout in Coche1graficos.
		if(coche1 == 0 && coche2 == 4 && coche3 == 7 && !gc.PuzleCoche){
			cajon.audio.Play();
			gc.PuzleCoche = true;
			AbrirCajon();
			gc.SaveGameStatus();
		}
	}
}
