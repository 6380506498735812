/*
 * Handles the Guantera object. Using the inventory item named Clave sets gc.Guantera; after that,
 * clicks add this object itself to the inventory and set gc.MedallonNaranja. PonerPiezaGuantera
 * picks the case from the highlighted item and the two flags. AbrirGuantera redraws guantera and
 * this object's sprite from the flags, both on Start and right after the piece is placed. The
 * first visit also shows the Guide5 guide while that flag is unset.
 */
using UnityEngine;
using I2.Loc;

public class GuanteraControl : MonoBehaviour
{
    TextController hintController;
    GameController gc;
    InventoryController iv;
    
    public tk2dSprite guantera;
    
    public string Clave;
    /// <summary>
    /// Indexes 0, 1 and 2 are used (piece placed, locked hint, item taken), so three clips are
    /// needed.
    /// </summary>
    public AudioClip[] audios = new AudioClip[0];

    void Awake()
    {
        // The references are found in Awake so that AbrirGuantera in Start can read gc.
        iv = InventoryController._instance;

        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }

        if(hintController == null)
        {
            hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
        }
    }

    void Start() 
    {
        AbrirGuantera();
        
        //Initial guide
        if(!gc.Guide5)
        {
            GuiaController.ShowGuide(LocalizationManager.GetTermTranslation("Guide5"));
        }
    }

    void CogerMedallon()
    {
        if(gc.Guantera && !gc.MedallonNaranja)
        {
            // This object itself is passed to the inventory. Its sprite is then hidden rather than
            // destroyed, and the saved flag keeps AbrirGuantera from showing it again.
            InventoryController._instance.AddItems(gameObject);
            audio.clip = audios[2];
            audio.Play();

            this.gameObject.GetComponent<tk2dSprite>().color = Color.clear;
            hintController.ShowHints(LocalizationManager.GetTermTranslation("tengomedallonnaranja"));

            gc.MedallonNaranja = true;
            gc.SaveGameStatus();
        }
    }

    void PonerPiezaGuantera()
    {
        if(iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight && !gc.Guantera)
        {
            // Consumes the selected item: the count goes down, the entry at the selection is
            // removed, and the selection moves to the new count.
            iv.itemsEncontrados = iv.itemsEncontrados - 1;
            iv.items.RemoveAt(iv.CurrentSelected);
            iv.CurrentSelected = iv.itemsEncontrados;
            iv.activateHighLight = false;

            iv.Resplandor.enabled = false;

            gc.Guantera = true; 

            gc.SaveGameStatus();

            audio.clip = audios[0];
            audio.Play();

            iv.SaveInventory();

            AbrirGuantera();
        }
        else if(iv.items[iv.CurrentSelected].name != Clave && iv.activateHighLight && !gc.Guantera)
        {
            int rnd = Random.Range (0, 3);

            if (rnd == 0)
            {
                hintController.ShowHints(LocalizationManager.GetTermTranslation("rnd1"));
            }
            else if (rnd == 1)
            {
                hintController.ShowHints(LocalizationManager.GetTermTranslation("rn2"));
            }
            else if (rnd == 2)
            {
                hintController.ShowHints(LocalizationManager.GetTermTranslation("rnd3"));
            }
        }
        else if(gc.Guantera)
        {
            CogerMedallon();
        }
        else
        {
            hintController.ShowHints(LocalizationManager.GetTermTranslation("guantera"));
            audio.clip = audios[1];
            audio.Play();
        }
    }

    void AbrirGuantera()
    {
        if(gc.Guantera)
        {
            guantera.color = Color.white;

            if(!gc.MedallonNaranja)
            {
                this.gameObject.GetComponent<tk2dSprite>().color = Color.white;
            }
            else
            {
                this.gameObject.GetComponent<tk2dSprite>().color = Color.clear;
            }
        }
        else if(!gc.Guantera)
        {
            guantera.color = Color.clear;
            this.gameObject.GetComponent<tk2dSprite>().color = Color.clear;
        }
    }
}
