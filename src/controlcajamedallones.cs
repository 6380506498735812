/*
 * Runs the medallion box. Each of three slots accepts the selected inventory item whose name
 * matches its key string, and once all three are used the drawer opens and reveals a key. All
 * state lives in GameController flags that each action saves at once, so AbrirCajon can rebuild
 * the visuals from them at Start and after each change. Update polls PuzleResuelto every frame.
 */
using UnityEngine;

public class controlcajamedallones : MonoBehaviour 
{
	TextController hintController;
	GameController gc;
	InventoryController iv ;

	public tk2dSprite cajon;
	public tk2dSprite medallonNaranja;
	public tk2dSprite medallonVerde;
	public tk2dSprite medallonAzul;
	public string ClaveNaranja;
	public string ClaveVerde;
	public string ClaveAzul;

	void Awake() 
	{
		iv=InventoryController._instance;
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
		if(hintController==null){hintController=GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();}
	}
	void Start()
	{
		AbrirCajon();
	}
	void Update()
	{
		PuzleResuelto();
	}

	/// <summary>
	/// Drawer sprite shows once open. This object's own renderer shows only while the box is open
	/// and LlaveCrimen is false. Each medallion sprite shows only if that medallion is used.
	/// </summary>
	void AbrirCajon()
	{
		if(gc.Cajamedallones){
			cajon.color=Color.white;
			if(!gc.LlaveCrimen){GetComponent<SpriteRenderer>().enabled=true;}
			else{GetComponent<SpriteRenderer>().enabled=false;}
		}
		else if(!gc.Cajamedallones){
			cajon.color=Color.clear;
			GetComponent<SpriteRenderer>().enabled=false;
		}
		if(gc.MedallonAzulusado)
		{
			medallonAzul.color=Color.white;
		}
		else
		{
			medallonAzul.color=Color.clear;
		}
		if(gc.MedallonNaranjaUsado)
		{
			medallonNaranja.color=Color.white;
		}
		else
		{
			medallonNaranja.color=Color.clear;
		}
		if(gc.MedallonVerdeUsado)
		{
			medallonVerde.color=Color.white;
		}
		else
		{
			medallonVerde.color=Color.clear;
		}
	}

	/// <summary>
	/// Picks the key up only from an open box not yet emptied, and LlaveCrimen then blocks a second
	/// pickup. While the box is closed it shows a hint instead.
	/// </summary>
	void CogerLlave()
	{
		if(gc.Cajamedallones && !gc.LlaveCrimen){
			InventoryController._instance.AddItems(gameObject);
			audio.Play();
			GetComponent<SpriteRenderer>().enabled=false;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("unallave"));
			gc.LlaveCrimen=true;
			gc.SaveGameStatus();
		}

		if(!gc.Cajamedallones)
		{
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("encontrarmedallon"));
		}
	}

	/// <summary>
	/// The !Cajamedallones check makes the sound, flag and save run only on the frame the third
	/// medallion is placed, not on every later frame.
	/// </summary>
	void PuzleResuelto()
	{
		if(gc.MedallonAzulusado && gc.MedallonNaranjaUsado && gc.MedallonVerdeUsado && !gc.Cajamedallones)
		{
			cajon.audio.Play();
			gc.Cajamedallones=true;
			AbrirCajon();
			gc.SaveGameStatus();
		}
	}

	/// <summary>
	/// If the slot is empty and the highlight is on, a matching name places the medallion and a
	/// mismatch shows a random hint. With no highlight and an empty slot it shows a placement
	/// prompt. Once the slot is used it does nothing.
	/// </summary>
	void MedallonNaranjaUse()
	{
		if(iv.items[iv.CurrentSelected].name == ClaveNaranja && iv.activateHighLight && !gc.MedallonNaranjaUsado)
		{
			// The count drops before removal, and CurrentSelected then takes the reduced count
			// rather than keeping the old index.
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected=iv.itemsEncontrados;
			iv.activateHighLight=false;
			iv.Resplandor.enabled=false;
			gc.MedallonNaranjaUsado=true;
			gc.SaveGameStatus();
			AbrirCajon();
			medallonNaranja.audio.Play();
			iv.SaveInventory();
		}

		else if(iv.items[iv.CurrentSelected].name!=ClaveNaranja && iv.activateHighLight && !gc.MedallonNaranjaUsado)
		{		
			// Random.Range with int bounds excludes the upper bound, so textrnd is 0, 1 or 2, one
			// per hint branch.
			int textrnd=Random.Range(0,3);
			if(textrnd==0){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));}
			else if(textrnd==1){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));}
			else if(textrnd==2){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));}

		}
		else if(!gc.MedallonNaranjaUsado){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("encajamedallon"));}
	}
	/// <summary>
	/// Same flow as MedallonNaranjaUse, using ClaveAzul and MedallonAzulusado.
	/// </summary>
	void MedallonAzulUse()
	{
		if(iv.items[iv.CurrentSelected].name == ClaveAzul && iv.activateHighLight && !gc.MedallonAzulusado)
		{
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected=iv.itemsEncontrados;
			iv.activateHighLight=false;
			iv.Resplandor.enabled=false;
			gc.MedallonAzulusado=true;
			gc.SaveGameStatus();
			AbrirCajon();
			medallonAzul.audio.Play();
			iv.SaveInventory();
		}

		else if(iv.items[iv.CurrentSelected].name!=ClaveAzul && iv.activateHighLight && !gc.MedallonAzulusado)
		{		
			int textrnd=Random.Range(0,3);
			if(textrnd==0){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));}
			else if(textrnd==1){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));}
			else if(textrnd==2){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));}
		}
		else if(!gc.MedallonAzulusado){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("encajamedallon"));}
	}
	/// <summary>
	/// Same flow as MedallonNaranjaUse, using ClaveVerde and MedallonVerdeUsado.
	/// </summary>
	void MedallonVerdeUse()
	{
		if(iv.items[iv.CurrentSelected].name == ClaveVerde && iv.activateHighLight && !gc.MedallonVerdeUsado)
		{
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected=iv.itemsEncontrados;
			iv.activateHighLight=false;
			iv.Resplandor.enabled=false;
			gc.MedallonVerdeUsado=true;
			gc.SaveGameStatus();
			AbrirCajon();
			medallonVerde.audio.Play();
			iv.SaveInventory();
		}

		else if(iv.items[iv.CurrentSelected].name!=ClaveVerde && iv.activateHighLight && !gc.MedallonVerdeUsado)
		{		
			int textrnd=Random.Range(0,3);
			if(textrnd==0){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));}
			else if(textrnd==1){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));}
			else if(textrnd==2){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));}
		}
		else if(!gc.MedallonVerdeUsado){hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("encajamedallon"));}
	}
}
