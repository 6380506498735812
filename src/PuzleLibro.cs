/*
 * Runs a toggle puzzle of six symbol buttons: ControlPuzle flips the bool named by the pressed
 * button and shows or hides its cross sprite. Update calls PuzleResuelto every frame. Once the
 * exact on/off pattern is reached, it saves gc.PuzleLibroCocina, hides the crosses and reveals the
 * open book and a clickable key. CogerLlave then adds the key to the inventory and saves
 * gc.Llavehab1. StartPuzle redraws all of this from the two saved flags, so a revisit shows the
 * closed book, the open book with the key, or the open book alone.
 */
using UnityEngine;
using I2.Loc;

public class PuzleLibro : MonoBehaviour 
{
    //The boolean indicates if the button is selecte with a cross
    public bool ciervo;
    public bool escarabajo;
    public bool aguila;
    public bool escorpion;
    public bool mariposa;
    public bool lagarto;
    
    //The sprites for changing on each button
    public tk2dSprite cie;
    public tk2dSprite esca;
    public tk2dSprite agui;
    public tk2dSprite escor;
    public tk2dSprite mari;
    public tk2dSprite lagar;
    
    //The sprite for changing after puzzle is solved
    public tk2dSprite llave;
    public tk2dSprite libroabierto;
    
    //TextController
    TextController hintController;

    //GameController for checking if the puzzle is solve & saving the status
    GameController gc;

    //Inventory
    InventoryController iv;

    void Awake ()
    {
        // Found in Awake so that StartPuzle in Start can read gc.
        iv = InventoryController._instance;

        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }

        if(hintController == null)
        {
            hintController = GameObject.FindGameObjectWithTag ("Pergamino").GetComponent<TextController>();
        }
    }
    
    void Start () 
    {
        StartPuzle();
        
        //Initia guide
        if(!gc.Guide3)
        {
            GuiaController.ShowGuide(LocalizationManager.GetTermTranslation("Guide3"));
        }
    }
    
    void Update () 
    {
        //Activing condition "PuzleResuelto" by updating
        PuzleResuelto ();
    }

    //To catch the name of the button & give condition "ControlPuzle" bolean + change the sprite of the button
    void ControlPuzle (tk2dUIItem source) 
    {
        // Once the puzzle is solved the buttons are ignored, so the cleared crosses cannot be
        // turned back on.
        if(!gc.PuzleLibroCocina)
        {
            // The names are tested with separate ifs; a name that matches none changes nothing,
            // and each press flips exactly one bool.
            if(source.name == "Ciervo")
            {
                // Each press inverts the state, so pressing Ciervo twice returns it to off and
                // hides its cross again.
                ciervo = !ciervo;

                if (ciervo)
                {
                    cie.color = Color.white;
                }
                else 
                {
                    cie.color = Color.clear;
                }
            }
            if(source.name == "Escarabajo")
            {
                escarabajo = !escarabajo;

                if (escarabajo) 
                {
                    esca.color = Color.white;
                }
                else 
                {
                    esca.color = Color.clear;
                }
            }
            if(source.name == "Aguila")
            {
                aguila = !aguila;

                if (aguila) 
                {
                    agui.color = Color.white;
                }
                else 
                {
                    agui.color = Color.clear;
                }
            }
            if(source.name == "Escorpion")
            {
                escorpion = !escorpion;

                if (escorpion) 
                {
                    escor.color = Color.white;
                }
                else 
                {
                    escor.color = Color.clear;
                }
            }
            if(source.name == "Mariposa")
            {
                mariposa = !mariposa;

                if (mariposa) 
                {
                    mari.color = Color.white;
                }
                else 
                {
                    mari.color = Color.clear;
                }
            }
            if(source.name == "Lagarto")
            {
                lagarto = !lagarto;

                if (lagarto) 
                {
                    lagar.color = Color.white;
                }
                else 
                {
                    lagar.color = Color.clear;
                }
            }
        }
    }

    //If the right buttons are ON the puzzle is solved and the key appears
    void PuzleResuelto () 
    {
        // The required pattern is Mariposa, Escarabajo, Lagarto and Escorpion on, with Ciervo and
        // Aguila off. The unsolved-flag condition stops this block from repeating on later frames.
        if(!ciervo && mariposa && escarabajo && !aguila && lagarto && escorpion && !gc.PuzleLibroCocina)
        {
            // The flag is set and saved before the visuals change, so a reload after this point
            // comes back solved through StartPuzle.
            gc.PuzleLibroCocina = true;
            gc.SaveGameStatus();

            esca.color = Color.clear;
            agui.color = Color.clear;
            escor.color = Color.clear;
            mari.color = Color.clear;
            lagar.color = Color.clear;
            cie.color = Color.clear;
            llave.color = Color.white;
            
            // The key's collider is enabled only now, so the key cannot be clicked before the
            // puzzle is solved.
            llave.gameObject.collider2D.enabled = true;
            libroabierto.color = Color.white;
            audio.Play ();
        }
    }

    void CogerLlave()
    {
        // Guarded by Llavehab1 so the key is added only once; afterwards it is only hidden, not
        // destroyed.
        if(gc.PuzleLibroCocina && gc.Llavehab1 == false)
        {
            InventoryController._instance.AddItems (llave.gameObject);
            llave.audio.Play ();
            llave.color = Color.clear;
            hintController.ShowHints (LocalizationManager.GetTermTranslation ("unallave"));
            gc.Llavehab1 = true;
            gc.SaveGameStatus();
        }
    }

    void StartPuzle()
    {
        if(!gc.PuzleLibroCocina)
        {
            esca.color = Color.clear;
            agui.color = Color.clear;
            escor.color = Color.clear;
            mari.color = Color.clear;
            lagar.color = Color.clear;
            cie.color = Color.clear;
            llave.color = Color.clear;
            llave.gameObject.collider2D.enabled = false;
            libroabierto.color = Color.clear;
        }
        else 
        {
            esca.color = Color.clear;
            agui.color = Color.clear;
            escor.color = Color.clear;
            mari.color = Color.clear;
            lagar.color = Color.clear;
            cie.color = Color.clear;
            libroabierto.color = Color.white;

            // If the puzzle is solved but the key not yet taken, the key stays visible and
            // clickable. Once it is taken, it is hidden with its collider off.
            if(!gc.Llavehab1)
            {
                llave.color = Color.white;
                llave.gameObject.collider2D.enabled = true;
            }
            else
            {
                llave.color = Color.clear;
                llave.gameObject.collider2D.enabled = false;
            }
        }
    }
}
