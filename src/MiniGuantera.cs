/*
 * Shows or hides this object's sprite according to gc.Guantera, read at the end of the first frame
 * rather than in Start.
 */
using UnityEngine;
using System.Collections;

public class MiniGuantera : MonoBehaviour 
{
    GameController gc;

    void Awake()
    {
        if(gc == null)
        {
            gc = GameObject.Find("GameController").GetComponent<GameController>();
        }
    }

    void Start() 
    {
        StartCoroutine(Start2());
    }

    IEnumerator Start2()
    {
        // Waiting until the end of the frame lets every Start call of that frame run before the
        // flag is read.
        yield return new WaitForEndOfFrame(); 
        if(gc.Guantera)
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.white;
        }
        else
        {
            this.gameObject.GetComponent<tk2dSprite>().color = Color.clear;
        }
    }
}
