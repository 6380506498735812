using UnityEngine;
//Controla la llave y su uso que es similar al baul.el AbrirBuzon es void llegado que basicamente hace start pero de manera local por si el target solo suena el audio una vez
public class PushItemLlaveBuzon : MonoBehaviour
{
	public string textToShow;
	public bool UnitySprite;
	TextController hintController;
	public tk2dSprite buzon;
	GameController gc;

	void Awake()
	{
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
	}

	void Start () 
	{
		if(hintController==null){hintController=GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();}
		OpenBuzon();

	}

	public void PushItem()
	{
		// The key can be picked up once, and only after the mailbox has been opened.
		if(!gc.LlaveBuzon && gc.BuzonAbierto){
			InventoryController._instance.AddItems(gameObject);
			audio.Play();
			// UnitySprite chooses which renderer is hidden on pickup. OpenBuzon always uses a
			// SpriteRenderer, so the object needs one either way.
			if(UnitySprite){GetComponent<SpriteRenderer>().enabled=false;}
			else{GetComponent<MeshRenderer>().enabled=false;}
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("unallave"));
			gc.LlaveBuzon=true;
			gc.SaveGameStatus();
		}
	}
	
	public void AbrirBuzon()
	{
		Debug.Log("Tocando Buzon");
		// The sound plays only on the first opening. The flag and the save repeat on every call.
		if(!gc.BuzonAbierto){buzon.audio.Play();}
		gc.BuzonAbierto=true;
		OpenBuzon();
		gc.SaveGameStatus();
	}
	
	void OpenBuzon()
	{
		if(gc.BuzonAbierto){
			buzon.color=Color.white;
			// When open, the mailbox collider is turned off, so it can no longer be clicked.
			buzon.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			if(!gc.LlaveBuzon){GetComponent<SpriteRenderer>().enabled=true;}
			else{GetComponent<SpriteRenderer>().enabled=false;}
		}
		else if(!gc.BuzonAbierto){
			buzon.color=Color.clear;
			GetComponent<SpriteRenderer>().enabled=false;
		}
	}
}
