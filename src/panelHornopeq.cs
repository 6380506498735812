/*
 * Shows this object's sprite when gc.PuzleHorno is set and hides it otherwise, once in Start after
 * Awake has found the GameController.
 */
using UnityEngine;

public class panelHornopeq : MonoBehaviour 
{
    GameController gc;
    
    void Awake()
    {
        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }
    }
	
    void Start () 
    {
        if(gc.PuzleHorno)
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.white;
        }
        else
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.clear;
        }
    }
}
