/*
 * Changes to the configured scene through the fader only once gc.PuzleCuadro is set; before that,
 * ChangeScene does nothing.
 */
using UnityEngine;

public class ChangeSceneCuadro : MonoBehaviour 
{
    public string scene;
    Transition tr;
    GameController gc;
    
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
    }

    public void ChangeScene()
    {
        if(gc.PuzleCuadro)
        {
            // The scene name is assigned before fadedNow is raised, so it is already in place when
            // the flag is set.
            tr.sceneToChange = scene;
            tr.fadedNow = true;
        }
    }
}
