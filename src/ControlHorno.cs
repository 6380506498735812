/*
 * Drives the oven object through three saved GameController flags: PuertaHorno, set by using the
 * item named Clave; PiedraUsada, set afterwards by using "Piedra Candescente"; and PuzleHorno, set
 * by CheckPanel. Control checks the selected, highlighted inventory item against those flags. It
 * consumes the item, saves game and inventory and plays a clip, or it shows a localized hint.
 * AlphaControl shows the sprite that matches the flags, and IraPuzlePanel opens the panel scene
 * only after the stone is used.
 */
using UnityEngine;

public class ControlHorno : MonoBehaviour 
{
    public string scene;
    Transition tr;

    GameController gc;
    TextController hintController;
    InventoryController iv;
    public string Clave;

    public tk2dSprite puertaHorno;
    public tk2dSprite piedra;
    public tk2dSprite piedraCandescente;
    /// <summary>
    /// Index 0 plays when the door item is used and index 1 when the stone is used, so at least two
    /// clips are needed for those paths.
    /// </summary>
    public AudioClip[] audios = new AudioClip[0];

    void Start () 
    {
        if(tr == null)
        {
            tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
        }

        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }

        if(hintController == null)
        {
            hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
        }

        iv = InventoryController._instance;

        // Draws the sprites from the saved flags as soon as the references are found.
        AlphaControl();
	}
    
    //Change scene for playing puzle panel
    public void IraPuzlePanel()
    {
        if(gc.PiedraUsada)
        {
            tr.sceneToChange = scene;
            tr.fadedNow = true;
        }
        else
        {
            hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("horno1")); 
        }
    }

    void Control()
    {
        // The branches are tested in order and the first match wins. The inventory reads expect
        // iv.items to have an entry at CurrentSelected.
        if(iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight && !gc.PuertaHorno)
        {
            // Consumes the item. With itemsEncontrados at 3 and CurrentSelected at 1, the count
            // becomes 2, index 1 is removed and the selection moves to 2; the highlight and its
            // glow are then turned off.
            iv.itemsEncontrados = iv.itemsEncontrados - 1;
            iv.items.RemoveAt (iv.CurrentSelected);
            iv.CurrentSelected = iv.itemsEncontrados;
            iv.activateHighLight = false;

            iv.Resplandor.enabled = false;

            gc.PuertaHorno = true; 

            AlphaControl();

            gc.SaveGameStatus();

            audio.clip = audios[0];
            audio.Play ();

            iv.SaveInventory();
        }
        
        else if(iv.items[iv.CurrentSelected].name != Clave && iv.items[iv.CurrentSelected].name != "Piedra Candescente" && iv.activateHighLight && !gc.PuertaHorno && !gc.PiedraUsada)
        {
            // Random.Range with int arguments excludes the upper bound, so rnd is 0, 1 or 2 and
            // exactly one of the three hints is shown.
            int rnd = Random.Range (0, 3);

            if (rnd == 0)
            {
                hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
            }
            else if (rnd == 1)
            {
                hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
            }
            else if (rnd == 2)
            {
                hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
            }
        }
        else if(iv.items[iv.CurrentSelected].name == "Piedra Candescente" && iv.activateHighLight && !gc.PuertaHorno && !gc.PiedraUsada)
        {
            hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("horno2")); 
        }
        else if(iv.items[iv.CurrentSelected].name != "Piedra Candescente" && iv.activateHighLight && gc.PuertaHorno && !gc.PiedraUsada)
        {
            int rnd = Random.Range (0, 3);

            if (rnd == 0)
            {
                hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
            }
            else if (rnd == 1)
            {
                hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
            }
            else if (rnd == 2)
            {
                hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
            }
        }
        else if(iv.items[iv.CurrentSelected].name == "Piedra Candescente" && iv.activateHighLight && gc.PuertaHorno && !gc.PiedraUsada)
        {
            iv.itemsEncontrados = iv.itemsEncontrados - 1;
            iv.items.RemoveAt (iv.CurrentSelected);
            iv.CurrentSelected = iv.itemsEncontrados;
            iv.activateHighLight = false;

            iv.Resplandor.enabled = false;

            gc.PiedraUsada = true; 

            AlphaControl();

            gc.SaveGameStatus();

            audio.clip = audios[1];
            audio.Play ();

            iv.SaveInventory();
        }
        else if(!iv.activateHighLight && !gc.PuertaHorno)
        {
            hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("horno3")); 
        }
        else if(gc.PuertaHorno && gc.PiedraUsada && gc.PuzleHorno)
        {
            // All three flags are set here. The next branch covers the case where the door and
            // stone are done but the panel is not yet solved.
            hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("horno4")); 
        }
        else if(gc.PuertaHorno && gc.PiedraUsada)
        {
            hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("horno5")); 
        }
    }

    void AlphaControl()
    {
        // Cases in order: a closed door shows nothing; a used stone with an unsolved panel shows
        // piedra; a door alone shows puertaHorno; a solved panel with the stone used shows
        // piedraCandescente. With the door open, the stone unused and PuzleHorno set, no branch
        // matches and the colors stay as they were.
        if(!gc.PuertaHorno)
        {
            puertaHorno.color = Color.clear;
            piedra.color = Color.clear;
            piedraCandescente.color = Color.clear;
        }
        else if(gc.PiedraUsada && !gc.PuzleHorno)
        {
            puertaHorno.color = Color.clear;
            piedra.color = Color.white;
            piedraCandescente.color = Color.clear;
        }
        else if(gc.PuertaHorno && !gc.PiedraUsada && !gc.PuzleHorno)
        {
            puertaHorno.color = Color.white;
            piedra.color = Color.clear;
            piedraCandescente.color = Color.clear;
        }
        else if(gc.PuzleHorno && gc.PiedraUsada)
        {
            puertaHorno.color = Color.clear;
            piedra.color = Color.clear;
            piedraCandescente.color = Color.white;
        }
    }
}
