/*
 * A persistent inventory singleton holds a list of item sprites, the selected index, a found-item
 * count and a highlight flag that marks the selected item as ready to use. Pickups call AddItems,
 * which appends a sprite loaded from Resources and saves through ES2. Door scripts read the
 * selected sprite's name and remove the item themselves. Every frame, Update draws
 * items[CurrentSelected] and, while highlighted, shows its localized name over a background, so
 * CurrentSelected must always index into items. Awake restores the saved values through
 * LoadInventory, and SaveInventory writes them back under the same keys.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;

public class InventoryController : MonoBehaviour {

	/// <summary>
	/// Slot 0 is a base entry. Selection wraps past it once something is found, and ResetGame
	/// removes everything after it, so the code relies on items.Count being itemsEncontrados + 1.
	/// </summary>
	public List<Sprite> items = new List<Sprite>();
	public int CurrentSelected;
	public SpriteRenderer CurrentItem;
	public SpriteRenderer Resplandor;
	public int itemsEncontrados;
	public bool activateHighLight;
	private TextMeshPro texts;
	private SpriteRenderer fondotexto;
	private static InventoryController instance;
	public tk2dCameraAnchor anchor;

	GameController gc;



	/// <summary>
	/// The singleton is found lazily when it is accessed before Awake has run, and it is kept
	/// across scene loads just as Awake does.
	/// </summary>
	public static InventoryController _instance{
		get
		{
			if(instance == null)
			{
				instance = FindObjectOfType<InventoryController>();
				
				
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

	void Awake()
	{

		Debug.Log ("Llamando");
		// The first instance becomes the singleton and persists across scenes; a second copy
		// arriving with a new scene is destroyed so only one inventory remains.
		if(instance == null)
		{
			instance = this;
			
			DontDestroyOnLoad (gameObject);
		} 
		else if (this != instance)
		{
			Destroy(gameObject);
		}

		if (gc==null)
		{
			gc=GameObject.Find("GameController").GetComponent<GameController>();
		}

		anchor=GetComponent<tk2dCameraAnchor>();
		if(anchor.AnchorCamera==null)
		{
			anchor.AnchorCamera=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		}
		LoadInventory ();

	}

	int LastCurrentSelected;

	void Update ()
	{
		// The text and its background live in the scene, so they are looked up each frame while
		// null, which rebinds them after a load replaces the old objects.
		if(texts == null)
		{
			texts = GameObject.Find("TextosiTem").GetComponent<TextMeshPro>();
		}
		
		if(fondotexto == null)
		{
			fondotexto = GameObject.FindGameObjectWithTag("fondo").GetComponent<SpriteRenderer>();
		}
		ShowCurrentItem();
		ShowTexts();
	}

	void ShowCurrentItem()
	{
		CurrentItem.sprite = items[CurrentSelected];

	}


	public void SelectObject()
	{
		audio.Play ();
		// Selection cycles forward. At the end, it wraps to 1 when something has been found,
		// skipping slot 0; for example, with 3 entries and CurrentSelected 2, the next call gives
		// 1. Otherwise it returns to 0.
		if(CurrentSelected < items.Count-1)
		{
			CurrentSelected++;
		}
		else if(itemsEncontrados != 0 && items[1])
		{
			CurrentSelected = 1;
		}
		else
		{
			CurrentSelected = 0;
		}
	}

	

	public void ActivateObject()
	{
		if(itemsEncontrados != 0)
		{
			activateHighLight = !activateHighLight;
			if(activateHighLight == true)
			{
				Resplandor.enabled = true;
			}
			else
			{
				Resplandor.enabled = false;
			}
		}
	}

	/// <summary>
	/// The picked-up object's exact name is matched, and unknown names change nothing. Each match
	/// appends one sprite, bumps the count, selects the new last entry (index itemsEncontrados) and
	/// saves at once. The Llave Buzon pickup loads the Llave Dorada sprite.
	/// </summary>
	public void AddItems(GameObject item)
	{

		if(item.name == "Llave Buzon") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Llave Dorada"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Llave vieja") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Llave vieja"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Pomo") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Pomo"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Piedra Candescente") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Piedra Candescente"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Patacabra") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Patacabra"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Punzon") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Punzon"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Coche") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Coche"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Llave Coche") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Llave Coche"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Pieza Guantera") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Pieza Guantera"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Medallon Naranja") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Medallon Naranja"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Llave") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Llave"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Medallon Verde") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Medallon Verde"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Llave Plata") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Llave Plata"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Medio Medallon") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Medio Medallon"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Llave animales") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Llave animales"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Medallon Azul") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Medallon Azul"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}

		if(item.name == "Iman") 
		{
			itemsEncontrados ++;
			items.Add (Resources.Load<Sprite> ("Iman"));
			CurrentSelected = itemsEncontrados;
			SaveInventory ();
		}
	}


	void ShowTexts()
	{
		if(activateHighLight)
		{
			fondotexto.enabled = true;
			// The selected sprite's asset name doubles as the localization term key.
			texts.text = I2.Loc.LocalizationManager.GetTermTranslation(items[CurrentSelected].name);
		}
		else
		{
			fondotexto.enabled=false;
			texts.text = string.Empty;
		}
	}

	//Function para ir al menu desde el inventario

	void GoToMenu()
	{

		// Game flags and inventory are saved first. An active highlight is then switched off
		// through ActivateObject so the glow is hidden before the Menu scene loads.
		gc.SaveGameStatus ();
		SaveInventory ();
		if(activateHighLight)
		{
			ActivateObject ();
		}
		Application.LoadLevel ("Menu");
	}

	public void SaveInventory(){
		ES2.Save (items, "inventario");
		ES2.Save (CurrentSelected, "current");
		ES2.Save (itemsEncontrados, "encontrados");
		Debug.Log ("Guardardo inventario");
	}

	public void LoadInventory(){
		// Each key is restored only if it exists, so without a save the list and values set in the
		// Inspector are kept.
		if(ES2.Exists("inventario")){
			items = ES2.LoadList<Sprite> ("inventario");
		}
		if(ES2.Exists("current")){
			CurrentSelected = ES2.Load<int> ("current");
		}
		if(ES2.Exists("encontrados")){
			itemsEncontrados = ES2.Load<int> ("encontrados");
		}
	}
}
