/*
 * Controls a door that opens with the inventory item named Clave. Using that item sets
 * gc.PuertaCoche, saves game and inventory, and shows this object's sprite. Once the flag is set,
 * FuncionAbrir changes to the configured scene through the fader instead. A wrong highlighted item
 * gives one of three random hints, and nothing highlighted gives the locked hint with clip 1.
 */
using UnityEngine;

public class PuertaCoche : MonoBehaviour 
{
    public string Clave;
	TextController HintController;
    InventoryController iv;
    Transition tr;
    public string scene;
    GameController gc;
    public AudioClip[] audios = new AudioClip[0];
    
	void Awake () 
    {
	    if(HintController == null)
        {
            HintController = GameObject.FindGameObjectWithTag ("Pergamino").GetComponent<TextController>();
        }

        iv = InventoryController._instance;
        if(tr == null)
        {
            tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
        }

        if(gc == null)
        {
            gc = GameObject.Find ("GameController").GetComponent<GameController>();
        }
	}
	
	void Start () 
    {
        // Start runs after Awake has found gc, so AlphaPuertas can read the saved flag.
        AlphaPuertas();
	}

    public void FuncionAbrir () 
    {
        
		if(iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight && !gc.PuertaCoche)
		{
			iv.itemsEncontrados = iv.itemsEncontrados - 1;
			iv.items.RemoveAt (iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;

			iv.Resplandor.enabled = false;

			gc.PuertaCoche = true; 

			gc.SaveGameStatus();

            // Redrawn after the save, so the sprite becomes visible on the same click.
            AlphaPuertas();

			audio.clip = audios[0];
			audio.Play ();

			iv.SaveInventory();
		}
		
		else if(iv.items[iv.CurrentSelected].name != Clave && iv.activateHighLight && !gc.PuertaCoche)
		{
			int rnd = Random.Range (0, 3);

			if (rnd == 0)
			{
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
			}
			else if (rnd == 1)
			{
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
			}
			else if (rnd == 2)
			{
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
			}
		}

        else if(gc.PuertaCoche)
        {
            // Reached on any later click while the door is open, whatever is highlighted, because
            // the first two branches need the door closed.
            tr.sceneToChange = scene;
            tr.fadedNow = true;
        }
        
		else
		{
			HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("llavecochepuerta")); 
			audio.clip = audios[1];
			audio.Play ();
		}
    }

    public void AlphaPuertas()
    {
        if(gc.PuertaCoche)
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.white;
        }
        else
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.clear;
        }
    }
}
