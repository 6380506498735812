/*
 * Picks the book sprite from two saved flags and, when clicked, sends the player to the configured
 * scene through the fader.
 */
using UnityEngine;

public class minilibro : MonoBehaviour 
{
    public string scene;
    Transition tr;
    GameController gc;
    public tk2dSprite libro;

    void Awake ()
    {
        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }

        if(tr == null)
        {
            tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
        }
    }

    void Start ()
    {
        // Shows the open book without the key when the puzzle is solved and the key taken, and the
        // open book with the key when solved but not taken. Otherwise it shows the closed book,
        // which covers every unsolved case whatever Llavehab1 holds.
        if(gc.PuzleLibroCocina && gc.Llavehab1)
        {
            libro.SetSprite("libro_abierto_cocina");
        }
        else if(gc.PuzleLibroCocina && !gc.Llavehab1)
        {
            libro.SetSprite("libro_abierto_cocina_llave");
        }
        else
        {
            libro.SetSprite("libro_cerrado_cocina");
        }
    }

    //Change scene.
    public void ChangeScene ()
    {
        tr.sceneToChange = scene;
        tr.fadedNow = true;
    }
}
