/*
 * Sets two oven sprites from saved flags at the end of the first frame. This object shows only
 * while the door is open and the stone is unused, and hornoEncendido shows once gc.PuzleHorno is
 * set.
 */
using UnityEngine;
using System.Collections;

public class PuertaHornopeq : MonoBehaviour 
{
    GameController gc;
    public tk2dSprite hornoEncendido;

    void Awake()
    {
        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }
    }

    void Start () 
    {
        StartCoroutine(Start2());
    }
    
    IEnumerator Start2()
    {
        // Deferred so the flags are read after the Start calls of that frame.
        yield return new WaitForEndOfFrame(); 

        if(gc.PuertaHorno && !gc.PiedraUsada)
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.white;
        }
        else
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.clear;
        }

        if(gc.PuzleHorno)
        {
            hornoEncendido.color = Color.white;
        }
        else
        {
            hornoEncendido.color = Color.clear;
        }
    }
}
