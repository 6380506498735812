/*
 * Main menu logic. Start labels the start button with the localized "Start" or "Continue" term,
 * depending on gc.historia. ButtonStart either begins a new game at "Pre-Intro" or loads the scene
 * recorded as a number in gc.controlScenes. Options and OtherGames each load one fixed scene by
 * name.
 */
using UnityEngine;

public class ControlMenu : MonoBehaviour 
{
    GameController gc;

    public TMPro.TextMeshPro textBotonStart;

    void Awake () 
    {
        // Taken in Awake rather than Start, because Start below reads gc.historia and needs the
        // reference already set.
        gc = GameController._controller;
    }

    void Start () 
    {
        //If is the first time you play the game the text will be Start, if you continue playing it will be Continue
        if(!gc.historia)
        {
            // GetTermTranslation looks up the localized text for the term key, so the label
            // follows the current language.
            textBotonStart.text = I2.Loc.LocalizationManager.GetTermTranslation("Start");
        }
        else if(gc.historia)
        {
            // This repeats the test on a bool, so the two branches together cover every case and
            // the label is always set.
            textBotonStart.text = I2.Loc.LocalizationManager.GetTermTranslation("Continue");
        }        
    }

    //Options button
    void Options () 
    {
        // Application.LoadLevel loads by scene name, so each of these strings must match a scene
        // in the build.
        Application.LoadLevel ("Opciones");
    }

    //Other Games
    void OtherGames () 
    {
        Application.LoadLevel("OtherGames");
    }

    //This button has two functions (new game or continue) go to the story
    void ButtonStart () 
    {
        //New game
        if(!gc.historia)
        {
            Application.LoadLevel ("Pre-Intro");
        }
        //Continue
        else if (gc.historia)
        {
            // controlScenes is a saved scene code: each value from 1 to 15 and from 18 to 54 maps
            // to one scene name. For example, 3 loads "Hall" and 25 loads "subHorno". Values 16,
            // 17, 0 or below, and anything above 54 match no branch, so the button then does
            // nothing.
            if(gc.controlScenes == 1)
            {
                 // Each branch compares the same field against one literal code, so at most one
                 // scene loads per press. A scene saved under a new code needs a matching branch
                 // here, or Continue does nothing for it.
                 Application.LoadLevel("EntradaCasa");
            }
            else if(gc.controlScenes == 2)
            {
                 Application.LoadLevel("PuertaEntradaCasa");
            }
            else if(gc.controlScenes == 3)
            {
                 Application.LoadLevel("Hall");
            }
            else if(gc.controlScenes == 4)
            {
                 Application.LoadLevel("Cocica");
            }
            else if(gc.controlScenes == 5)
            {
                 Application.LoadLevel("salon");
            }
            else if(gc.controlScenes == 6)
            {
                 Application.LoadLevel("Rellano");
            }
            else if(gc.controlScenes == 7)
            {
                 Application.LoadLevel("hab1");
            }
            else if(gc.controlScenes == 8)
            {
                 Application.LoadLevel("hab2");
            }
            else if(gc.controlScenes == 9)
            {
                 Application.LoadLevel("aseo");
            }
            else if(gc.controlScenes == 10)
            {
                 Application.LoadLevel("pasillo");
            }
            else if(gc.controlScenes == 11)
            {
                 Application.LoadLevel("Despacho");
            }
            else if(gc.controlScenes == 12)
            {
                 Application.LoadLevel("habprincipal");
            }
            else if(gc.controlScenes == 13)
            {
                 Application.LoadLevel("escbuhardilla");
            }
            else if(gc.controlScenes == 14)
            {
                 Application.LoadLevel("buhardilla");
            }
            else if(gc.controlScenes == 15)
            {
                 Application.LoadLevel("Exterior 1");
            }
            else if(gc.controlScenes == 18)
            {
                 // Code 18 follows 15 directly in this chain; 16 and 17 have no branch.
                 Application.LoadLevel("SubPantallaBuzon");
            }
            else if(gc.controlScenes == 19)
            {
                 Application.LoadLevel("puzlehall");
            }
            else if(gc.controlScenes == 20)
            {
                 Application.LoadLevel("CuadroPasillo");
            }
            else if(gc.controlScenes == 21)
            {
                 Application.LoadLevel("SubCajonAseo");
            }
            else if(gc.controlScenes == 22)
            {
                 Application.LoadLevel("SubPuzlePasillo");
            }
            else if(gc.controlScenes == 23)
            {
                 Application.LoadLevel("SubCubo");
            }
            else if(gc.controlScenes == 24)
            {
                 Application.LoadLevel("SubReceta");
            }
            else if(gc.controlScenes == 25)
            {
                 Application.LoadLevel("subHorno");
            }
            else if(gc.controlScenes == 26)
            {
                 Application.LoadLevel("puzleHorno");
            }
            else if(gc.controlScenes == 27)
            {
                 Application.LoadLevel("PuertaCobertizo");
            }
            else if(gc.controlScenes == 28)
            {
                 Application.LoadLevel("Cobertizo");
            }
            else if(gc.controlScenes == 29)
            {
                 Application.LoadLevel("SubCajaCarton");
            }
            else if(gc.controlScenes == 30)
            {
                 Application.LoadLevel("SubCuadroBuhardilla");
            }
            else if(gc.controlScenes == 31)
            {
                 Application.LoadLevel("puzleCoches");
            }
            else if(gc.controlScenes == 32)
            {
                 Application.LoadLevel("SubCama");
            }
            else if(gc.controlScenes == 33)
            {
                 Application.LoadLevel("Coche");
            }
            else if(gc.controlScenes == 34)
            {
                 Application.LoadLevel("InteriorCoche");
            }
            else if(gc.controlScenes == 35)
            {
                 Application.LoadLevel("SubCajamedallones");
            }
            else if(gc.controlScenes == 36)
            {
                 Application.LoadLevel("SubPuzleCuadro");
            }
            else if(gc.controlScenes == 37)
            {
                 Application.LoadLevel("SubCuadroAbierto");
            }
            else if(gc.controlScenes == 38)
            {
                 Application.LoadLevel("SubCarta");
            }
            else if(gc.controlScenes == 39)
            {
                 Application.LoadLevel("SubCuadroSalon");
            }
            else if(gc.controlScenes == 40)
            {
                 Application.LoadLevel("SubCajaSalon");
            }
            else if(gc.controlScenes == 41)
            {
                 Application.LoadLevel("SubReloj");
            }
            else if(gc.controlScenes == 42)
            {
                 Application.LoadLevel("SubLibroCocina");
            }
            else if(gc.controlScenes == 43)
            {
                 Application.LoadLevel("SubLibroSalon");
            }
            else if(gc.controlScenes == 44)
            {
                 Application.LoadLevel("puzlehab1");
            }
            else if(gc.controlScenes == 45)
            {
                 Application.LoadLevel("SubDeposito");
            }
            else if(gc.controlScenes == 46)
            {
                 Application.LoadLevel("SubBanera");
            }
            else if(gc.controlScenes == 47)
            {
                 Application.LoadLevel("SubBotes");
            }
            else if(gc.controlScenes == 48)
            {
                 Application.LoadLevel("SubPuzleMotor");
            }
            else if(gc.controlScenes == 49)
            {
                 Application.LoadLevel("SubMotor");
            }
            else if(gc.controlScenes == 50)
            {
                 Application.LoadLevel("puzlecajafuerte");
            }
            else if(gc.controlScenes == 51)
            {
                 Application.LoadLevel("prefin");
            }
            else if(gc.controlScenes == 52)
            {
                 Application.LoadLevel("finalparteuno");
            }
            else if(gc.controlScenes == 53)
            {
                 Application.LoadLevel("final2");
            }
            else if(gc.controlScenes == 54)
            {
                 // 54 is the highest code handled.
                 Application.LoadLevel("SubCaballo");
            }
        }
    }
}
