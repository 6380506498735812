/*
 * Runs a three-digit entry panel. Each button press copies the pressed button's name onto the next
 * of three display sprites, and the third press compares the shown names with Box1, Box2 and Box3.
 * A match lights the lamp, sets gc.PuzleHorno, disables every child button collider and saves. A
 * mismatch clears the display after half a second. On Start the panel is drawn from the saved
 * flag, so a solved panel reappears lit and locked.
 */
using UnityEngine;
using System.Collections;

public class CheckPanel : MonoBehaviour 
{
    public tk2dSprite caja1;
    public tk2dSprite caja2;
    public tk2dSprite caja3;
    public tk2dSprite luzOnOFF;
    
    public int Box1;
    public int Box2;
    public int Box3;
    /// <summary>
    /// Count of digits entered so far, from 0 to 3. It selects which box the next press fills, and
    /// ResetPanel puts it back to 0.
    /// </summary>
    public int numberOnPanel;

    public bool PanelResuelto;

    //GameController
    GameController gc;

    //Colliders of the buttons
    BoxCollider2D[] cols;

    void Start () 
    {
        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }

        CheckCorrect();
	}

    //Verify the name of the button and assign the new sprite
    public void GetName (tk2dUIItem source) 
    {
        if(!gc.PuzleHorno)
        {
            // Presses after the third change nothing until ResetPanel sets the count back to 0.
            if(numberOnPanel == 0)
            {
                caja1.SetSprite(source.name);
                numberOnPanel ++;
            }
            else if(numberOnPanel == 1)
            {
                caja2.SetSprite(source.name);
                numberOnPanel ++;
            }
            else if(numberOnPanel == 2)
            {
                caja3.SetSprite(source.name);
                numberOnPanel ++;
                CheckPanelCorrect();
            }
        }
    }

    //Verify all the slice are in the correct order
    bool CheckPanelCorrect()
    {
        // The comparison is by sprite name against the integer fields turned into text. For
        // example, Box1 = 3 matches only a sprite named "3".
        if(caja1.CurrentSprite.name == Box1.ToString () && caja2.CurrentSprite.name == Box2.ToString () && caja3.CurrentSprite.name == Box3.ToString ())
        {
            luzOnOFF.SetSprite("luz_boton_encendido");
            audio.Play();
            gc.PuzleHorno = true;
            //Disable boton
            cols = this.gameObject.GetComponentsInChildren<BoxCollider2D> ();
            // Turning off the colliders stops any further presses once the panel is solved.
            foreach (BoxCollider2D col in cols)
            {
                col.enabled = false;
            }
            gc.SaveGameStatus();
        }
        else
        {
            StartCoroutine(ResetPanel());
        }

        return PanelResuelto;
    }

    //This is for reset the panel after half a second
    IEnumerator ResetPanel()
    {
        yield return new WaitForSeconds(0.5f); 

        numberOnPanel = 0;
        caja1.SetSprite("0");
        caja2.SetSprite("0");
        caja3.SetSprite("0");
    }

    //Set the panel according to the saved status
    void CheckCorrect()
    {
        if(!gc.PuzleHorno)
        {
            luzOnOFF.SetSprite("luz_boton_apagado");
            caja1.SetSprite("0");
            caja2.SetSprite("0");
            caja3.SetSprite("0");
        }
        else
        {
            luzOnOFF.SetSprite("luz_boton_encendido");
            caja1.SetSprite("3");
            caja2.SetSprite("7");
            caja3.SetSprite("5");
            //Disable boton
            cols = this.gameObject.GetComponentsInChildren<BoxCollider2D> ();
            foreach (BoxCollider2D col in cols)
            {
                col.enabled = false;
            }
        }
    }
}
