/*
 * Clicks on a door or locked object are handled here. With the highlight on and a selected sprite
 * named like Clave, the item is consumed, the object opens and the open sound plays; a wrong item
 * shows one of three random hints. Once open, a click sends scene to the fader; otherwise the
 * closed text and sound play. Open state is only restored and recorded for the entrance door,
 * through GameController's PuertaEntradaCasa flag.
 */
using UnityEngine;
[RequireComponent (typeof (AudioSource))]
public class OpenDoorController : MonoBehaviour {

	public string Clave;
	private TextController HintController;
	public bool puertaAbierta;
	private InventoryController iv;
	private Transition tr;
	public string scene;
	public AudioClip[] audios= new AudioClip[0];
	public string TextoCosasCerradas;
	public tk2dSprite puerta;
	public bool SoyUnapuerta;
	private GameController gc;


	void Awake()
	{

		if(HintController == null)
		{
			HintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		iv = InventoryController._instance;
		if(tr == null)
		{
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}


		if (gc==null)
		{
			gc=GameObject.Find("GameController").GetComponent<GameController>();
		}
	}

	/// <summary>
	/// State is loaded before AlphaPuertas runs so the sprite matches it on entry; here the sprite
	/// is set even when SoyUnapuerta is false.
	/// </summary>
	void Start()
	{
		LoadStatusScene ();
		AlphaPuertas ();
	}

	public void FuncionAbrir(tk2dUIItem source)
	{
		if(iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight == true && puertaAbierta == false)
		{
			// The key is consumed and the new last entry selected: with [base, A, K, B] and K at
			// index 2, the count drops to 2, the list becomes [base, A, B] and B is selected.
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight=false;
			iv.Resplandor.enabled = false;
			puertaAbierta = true;
			if(SoyUnapuerta)
			{
				AlphaPuertas();
			}
			SaveStatus(source.gameObject.name);
			// audios needs at least two clips: index 0 for opening and index 1 for the locked
			// response.
			audio.clip = audios[0];
			audio.Play ();

		}
		else if(iv.items[iv.CurrentSelected].name != Clave && iv.activateHighLight == true && puertaAbierta == false)
		{
			// The integer overload excludes the maximum, so rnd is 0, 1 or 2.
			int rnd = Random.Range (0, 3);
			if(rnd == 0)
			{
				HintController.ShowHints ("Objeto erroneo prueba con otro");
			}
			else if(rnd == 1)
			{
				HintController.ShowHints("Este objeto no sirve");
			}
			else if(rnd == 2)
			{
				HintController.ShowHints("¿Quizas si tuviera otro objeto?");
			}
		}	
			
		else if (puertaAbierta == true)
		{
			tr.sceneToChange = scene;
			tr.fadedNow = true;
			
		} 
		else 
		{
			HintController.ShowHints(TextoCosasCerradas);
			audio.clip = audios[1];
			audio.Play();
		}
		
	}

	public void AlphaPuertas()
	{
		if(puertaAbierta)
		{
			puerta.color = Color.white;
		}
		else
		{
			puerta.color= Color.clear;
		}
	}

	void LoadStatusScene()
	{
		if(Application.loadedLevelName == "PuertaEntradaCasa")
		{
			puertaAbierta = gc.PuertaEntradaCasa;
		}



	}

	void SaveStatus(string name)
	{
		if(name=="PuertaEntradaCasa")
		{
			gc.PuertaEntradaCasa=true;
		}


	}
	
}
