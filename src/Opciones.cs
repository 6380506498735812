/*
 * Options screen logic covers language selection, a progress reset and a contact link. On Awake, a
 * pin marker is moved to the coordinates of the flag matching I2's current language. Each language
 * button moves the pin, plays the click sound, switches the I2 language and re-translates the
 * reset label. ResetGame clears the GameController progress flags and trims the shared inventory
 * back to its base slot, saving both. Contacto opens the mail client with an escaped subject and
 * body.
 */
using UnityEngine;
using TMPro;


public class Opciones : MonoBehaviour {

	public enum idiomas{spanish,english,german,italy,france};
	public idiomas myidiomas;
	public GameObject chincheta;
	public GameController gc;
	public InventoryController iv;

	public TextMeshPro reset;
	// Use this for initialization
	void Awake()
	{
		// Both singletons are cached here because ResetGame writes straight into their fields.
		gc=GameController._controller;
		iv=InventoryController._instance;

		// These are substring checks against the I2 language name; if none matches, the pin stays
		// where the scene placed it. The coordinates must match those in the button methods below.
		if(I2.Loc.LocalizationManager.CurrentLanguage.Contains("Spanish"))
		{
			chincheta.transform.position=new Vector3(-477f,188f,0f);
		}
		else if(I2.Loc.LocalizationManager.CurrentLanguage.Contains("English"))
		{
			chincheta.transform.position=new Vector3(-259f,182f,0f);
		}
		else if(I2.Loc.LocalizationManager.CurrentLanguage.Contains("French"))
		{
			chincheta.transform.position=new Vector3(389f,166f,0f);
		}
		else if(I2.Loc.LocalizationManager.CurrentLanguage.Contains("Italian"))
		{
			chincheta.transform.position=new Vector3(163f,174f,0f);
		}
		else if(I2.Loc.LocalizationManager.CurrentLanguage.Contains("German"))
		{
			chincheta.transform.position=new Vector3(-47f,178f,0f);
		}

		Debug.Log(I2.Loc.LocalizationManager.CurrentLanguage);

	}

	void Start () {

		// The reset label is re-translated after every language change, and after a reset it is
		// replaced by the reseteado term.
		reset.text=I2.Loc.LocalizationManager.GetTermTranslation("resetgames");
	}

	public void Spain()
	{
		myidiomas=idiomas.spanish;
		chincheta.transform.position=new Vector3(-477f,188f,0f);
		audio.Play();
		I2.Loc.LocalizationManager.CurrentLanguage="Spanish";
		reset.text=I2.Loc.LocalizationManager.GetTermTranslation("resetgames");
	}

	public void England()
	{
		myidiomas=idiomas.english;
		chincheta.transform.position=new Vector3(-259f,182f,0f);
		audio.Play();
		I2.Loc.LocalizationManager.CurrentLanguage="English";
		reset.text=I2.Loc.LocalizationManager.GetTermTranslation("resetgames");
	}

	public void Alemania()
	{
		myidiomas=idiomas.german;
		chincheta.transform.position=new Vector3(-47f,178f,0f);
		audio.Play();
		I2.Loc.LocalizationManager.CurrentLanguage="German";
		reset.text=I2.Loc.LocalizationManager.GetTermTranslation("resetgames");
	}

	public void Italia()
	{
		myidiomas=idiomas.italy;
		chincheta.transform.position=new Vector3(163f,174f,0f);
		audio.Play();
		I2.Loc.LocalizationManager.CurrentLanguage="Italian";
		reset.text=I2.Loc.LocalizationManager.GetTermTranslation("resetgames");
	}

	public void Francia()
	{
		myidiomas=idiomas.france;
		chincheta.transform.position=new Vector3(389f,166f,0f);
		audio.Play();
		I2.Loc.LocalizationManager.CurrentLanguage="French";
		reset.text=I2.Loc.LocalizationManager.GetTermTranslation("resetgames");
	}

	void IraMenu()
	{
		Application.LoadLevel("Menu");
	}

	void ResetGame()
	{
		// The story flag and scene counter are cleared, then every puzzle, door and item flag
		// listed here, before SaveGameStatus persists them. A flag added to GameController is only
		// reset if it is also cleared here.
		gc.historia=false;
		gc.controlScenes=0;
		
		//Primera planta
		
		//Box
		gc.PuertaEntradaCasa=false;
		gc.LlaveBuzon=false;
		gc.BuzonAbierto=false;
		
		//Hall
		gc.PuzleHall=false;
		gc.LlaveAseo= false;
		
		gc.CajonAseo=false;
		gc.Pomo=false;
		gc.PuertaAseo=false;
		
		gc.PuertaCocina=false;
		
		gc.PuertaSalon=false;
		
		gc.PuertaBuhardilla=false;
		
		//Pasillo
		gc.PuzlePasillo=false;
		
		//Cocina
		
		gc.PuzleHorno=false;
		gc.PiedraHorno=false;
		gc.PuertaHorno=false;
		gc.PataCabra=false;
		gc.PiedraUsada=false;
		
		//Cobertizo
		
		gc.Punzon=false;
		gc.PuertaCobertizo=false;
		gc.CocheCobertizo=false;
		gc.PuzleCoche=false;
		gc.CocheUsado=false;
		
		gc.LlaveCoche=false;
		gc.PiezaGuantera=false;
		gc.PuertaCoche=false;
		gc.Guantera=false;
		
		//Grafica de medallones
		
		gc.MedallonNaranja=false;
		gc.MedallonNaranjaUsado=false;
		
		gc.MedallonVerde=false;
		gc.MedallonVerdeUsado=false;
		
		gc.MedallonAzul=false;
		gc.MedallonAzulusado=false;
		
		gc.Cajamedallones=false;
		
		//Salon
		
		gc.LlaveCrimen=false;
		gc.PuzleCuadro=false;
		gc.MedioMedallon=false;
		gc.MedioMedallonUsado=false;
		
		gc.LlavePlata=false;
		
		//Biblioteca
		
		gc.PuzleReloj=false;
		gc.PuertaHab2=false;
		//Comedor
		
		gc.PuzleLibroCocina=false;
		
		gc.Llavehab1=false;
		
		//Habitacion 1
		gc.Puertahab1=false;
		gc.PuzleHab1=false;
		
		gc.PuertasYield=false;
		
		//Ultima sala
		gc.PuertaCrimen=false;
		
		gc.Guide1=false;
		gc.Guide2=false;
		gc.Guide3=false;
		gc.Guide4=false;
		gc.Guide5=false;
		gc.Guide6=false;
		
		gc.cartaLeida=false;
		gc.PuzleDeposito=false;
		
		gc.MotorDeposito=false;
		gc.CajaFuerte=false;
		
		gc.Iman=false;
		gc.Armario=false;
		
		gc.Banera=false;
		
		gc.SaveGameStatus();

		//iventory

		iv.CurrentSelected = 0;
		iv.activateHighLight = false;
		iv.Resplandor.enabled=false;
		// Every found item after the base slot is removed: with items [base, A, B] and
		// itemsEncontrados 2, RemoveRange(1, 2) leaves [base]. This needs items.Count to be at
		// least itemsEncontrados + 1.
		iv.items.RemoveRange(1, iv.itemsEncontrados);
		iv.itemsEncontrados = 0;
		iv.SaveInventory ();

		Debug.Log ("reseteado");

		reset.text=I2.Loc.LocalizationManager.GetTermTranslation("reseteado");
	}

	void Contacto()
	{
		string recipient = "info@studio.example";
		string subject = MyEscapeURL("Mystery Manor Question");
		string body = MyEscapeURL("Write your message");
		// A mailto link is opened; the subject and body are escaped so spaces and punctuation
		// survive in the URL.
		Application.OpenURL("mailto:" + recipient + "?subject=" +
		                                 subject + "&body=" + body);
	}

	string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
