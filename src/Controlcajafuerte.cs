/*
 * Runs a four-digit code panel: GetName writes each pressed button's name into the next slot, and
 * after the fourth slot CheckPanelCorrect compares the slots with Box1 to Box4. A match sets
 * GameController.CajaFuerte, shows the box and the magnet, disables the child colliders and saves.
 * A miss clears the slots after half a second. CheckColors tints the slots every frame,
 * CheckCorrect restores the state at Start, and CogerLlave gives the magnet once.
 */
using UnityEngine;
using System.Collections;

public class Controlcajafuerte : MonoBehaviour {
	public tk2dSprite caja1;
	public tk2dSprite caja2;
	public tk2dSprite caja3;
	public tk2dSprite caja4;
	public tk2dSprite caja;
	public tk2dSprite iman;
	public int Box1;
	public int Box2;
	public int Box3;
	public int Box4;
	
	/// <summary>
	/// Count of slots filled so far, from 0 to 4. GetName uses it to pick the slot, and ResetPanel
	/// sets it back to 0.
	/// </summary>
	public int numberOnPanel;
	public bool PanelResuelto =  false;
	private GameController gc;
	private BoxCollider2D[] cols;
	TextController hintController;
	// Use this for initialization
	void Start () {
		//We get components at the very first frame,if not,might crash if you are only working on this scene
		if(gc == null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintController == null)
		{
			hintController =  GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		CheckCorrect();
	}
	
	// Update is called once per frame
	void Update () {
		CheckColors();
	}
	
	public void GetName(tk2dUIItem source)
	{
		// While numberOnPanel is 4 no branch matches, so presses in the half second before
		// ResetPanel runs are ignored.
		if (gc.CajaFuerte == false) {
			if (numberOnPanel == 0) {
				caja1.SetSprite (source.name);
				numberOnPanel += 1;
			} else if (numberOnPanel == 1) {
				caja2.SetSprite (source.name);
				numberOnPanel += 1;

			} else if (numberOnPanel == 2) {
				caja3.SetSprite (source.name);
				numberOnPanel += 1;

			} else if (numberOnPanel == 3) {
				caja4.SetSprite (source.name);
				numberOnPanel += 1;
				CheckPanelCorrect ();
			}
		}
	}
	private bool CheckPanelCorrect(){
		// Each slot shows the sprite named after the pressed button, so a slot counts only when
		// that name equals the target's text. For example, Box1 = 3 needs a button named "3".
		if (caja1.CurrentSprite.name == Box1.ToString () && caja2.CurrentSprite.name == Box2.ToString () && caja3.CurrentSprite.name == Box3.ToString () && caja4.CurrentSprite.name == Box4.ToString ()) {
			caja.color= Color.white;
			iman.color= Color.white;
			gc.CajaFuerte=true;
			audio.Play();
			// Every child BoxCollider2D is switched off so the panel's children stop receiving
			// clicks after the solve.
			cols = gameObject.GetComponentsInChildren<BoxCollider2D>();
			foreach(BoxCollider2D col in cols)
			{
				col.enabled=false;
			}


			gc.SaveGameStatus();

		} else {
			StartCoroutine (ResetPanel ());
		}
		return PanelResuelto;
	}
	IEnumerator ResetPanel(){
		yield return new WaitForSeconds(0.5f);
		numberOnPanel=0;
		caja1.SetSprite("asterisco");
		caja2.SetSprite("asterisco");
		caja3.SetSprite("asterisco");
		caja4.SetSprite("asterisco");
		
	}
	/// <summary>
	/// Rebuilds the panel from the saved flag. Unsolved shows four asterisk slots and hides the box
	/// and magnet. Solved shows the sprites 3, 5, 6, 8, shows the magnet only if it is not taken,
	/// and disables the child colliders.
	/// </summary>
	void CheckCorrect(){
		if(gc.CajaFuerte==false){
			caja.color=Color.clear;
			caja1.SetSprite("asterisco");
			caja2.SetSprite("asterisco");
			caja3.SetSprite("asterisco");
			caja4.SetSprite("asterisco");
			iman.color=Color.clear;
		}else{
			caja.color=Color.white;
			if(gc.Iman==true){
				iman.color= Color.clear;
			}else{
				iman.color=Color.white;
			}
			caja1.SetSprite("3");
			caja2.SetSprite("5");
			caja3.SetSprite("6");
			caja4.SetSprite("8");
			
			cols = gameObject.GetComponentsInChildren<BoxCollider2D>();
			foreach(BoxCollider2D col in cols)
			{
				col.enabled=false;
			}
			
		}
	}
	void CogerLlave(){
		if(gc.CajaFuerte == true && gc.Iman==false ){
			InventoryController._instance.AddItems(iman.gameObject);
			iman.audio.Play();
			iman.color=Color.clear;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("uniman"));
			gc.Iman=true;
			gc.SaveGameStatus ();

		}
		if(gc.CajaFuerte==false){
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("resolverpuzle"));
		}
	}
	
	/// <summary>
	/// Gives Mastermind-style feedback: green when a slot holds its own target, yellow when it
	/// holds another slot's target, red otherwise. With targets 3, 5, 6, 8, a 5 in the first slot
	/// is yellow and a 7 is red. An integer never prints as "asterisco", so empty slots show red.
	/// </summary>
	void CheckColors(){
		
		if(caja1.CurrentSprite.name==Box1.ToString()){
			caja1.color=Color.green;
		}else if(caja1.CurrentSprite.name == Box2.ToString() || caja1.CurrentSprite.name == Box3.ToString() || caja1.CurrentSprite.name == Box4.ToString()){
			caja1.color= Color.yellow;
		}else{
			caja1.color=Color.red;
		}
		if(caja2.CurrentSprite.name==Box2.ToString()){
			caja2.color=Color.green;
		}else if(caja2.CurrentSprite.name == Box1.ToString() || caja2.CurrentSprite.name == Box3.ToString()|| caja2.CurrentSprite.name == Box4.ToString()){
			caja2.color= Color.yellow;
		}else{
			caja2.color=Color.red;
		}
		if(caja3.CurrentSprite.name==Box3.ToString()){
			caja3.color=Color.green;
		}else if(caja3.CurrentSprite.name == Box1.ToString() || caja3.CurrentSprite.name == Box2.ToString()||caja3.CurrentSprite.name == Box4.ToString()){
			caja3.color= Color.yellow;
		}else{

			caja3.color=Color.red;
		}
		
		if(caja4.CurrentSprite.name==Box4.ToString()){
			caja4.color=Color.green;
		}else if(caja4.CurrentSprite.name == Box1.ToString() || caja4.CurrentSprite.name == Box2.ToString()|| caja4.CurrentSprite.name == Box3.ToString()){
			caja4.color= Color.yellow;
		}else{
			caja4.color=Color.red;
		}
		
		
	}
}
