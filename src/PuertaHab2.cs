/*
 * A door to bedroom two is driven by GameController's PuertaHab2 flag. A click with the
 * highlighted item named Clave removes that item, sets and saves the flag and the inventory, shows
 * the door sprite and plays audios[0]. A highlighted wrong item draws a random localized hint, and
 * once the flag is set the click fades to scene. With no highlight, it shows the locked-with-key
 * text and plays audios[1].
 */
using UnityEngine;

public class PuertaHab2 : MonoBehaviour {
	
	public string Clave;
	private TextController HintController;
	private InventoryController iv;
	private Transition tr;
	public string scene;
	public AudioClip[] audios= new AudioClip[0];
	
	private GameController gc;
	
	
	void Awake()
	{
		
		if(HintController == null)
		{
			HintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		
		iv = InventoryController._instance;
		if(tr == null)
		{
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		
		if(gc==null)
		{
			gc=GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	
	void Start()
	{
		AlphaPuertas ();
	}
	
	public void FuncionAbrir()
	{
		if(iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight == true && gc.PuertaHab2 == false)
		{
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight=false;
			iv.Resplandor.enabled = false;
			gc.PuertaHab2=true;
			gc.SaveGameStatus();
			AlphaPuertas();
			audio.clip = audios[0];
			audio.Play ();
			iv.SaveInventory();
			
		}
		else if(iv.items[iv.CurrentSelected].name != Clave && iv.activateHighLight == true && gc.PuertaHab2 == false)
		{
			// Random.Range with ints excludes the upper bound, giving 0, 1 or 2, one for each hint
			// term.
			int rnd = Random.Range (0, 3);
			if(rnd == 0)
			{
				HintController.ShowHints (I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
			}
			else if(rnd == 1)
			{
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
			}
			else if(rnd == 2)
			{
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
			}
		}	
		
		else if (gc.PuertaHab2)
		{
			tr.sceneToChange = scene;
			tr.fadedNow = true;
			
		} 
		else 
		{
			HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("cerradaconllave"));
			audio.clip = audios[1];
			audio.Play();
		}
		
	}
	
	public void AlphaPuertas()
	{
		// The flag is read on each call, so Start shows the saved state and the unlock branch
		// refreshes it right away.
		if(gc.PuertaHab2)
		{
			gameObject.GetComponent<tk2dSprite>().color = Color.white;
		}
		else
		{
			gameObject.GetComponent<tk2dSprite>().color= Color.clear;
		}
	}
	
}
