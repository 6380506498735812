using UnityEngine;
//Controla la apertura de la puerta de entrada
[RequireComponent(typeof(AudioSource))]

public class OpenDoorEntrada : MonoBehaviour 
{
	public string Clave;
	TextController HintController;
	public bool puertaAbierta=false;
	InventoryController iv ;
	Transition tr;
	public string scene;
	//Recuerden que para que los audios funcionen en android los AudioClips deben ser public.
	public AudioClip[] audios = new AudioClip[0];//Aqui se guardan los objetos que puedan sonar,no se puede dar el mismo audio por programa,deben ser públicos.
	public string TextoCosasCerradas;
	public tk2dSprite puerta;
	public bool SoyUnapuerta;
	GameController gc;

	void Awake() //Called once before the 1st actualization of the scene.
	{
		if(HintController==null){HintController=GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();}
		iv = InventoryController._instance;
		if(tr==null){tr=GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();}
		if(gc==null){gc=GameObject.Find("GameController").GetComponent<GameController>();}
	}
	void Start()
	{
		AlphaPuertas();

	}
	//Si el objeto señalado es igual al marcado como clave indica qeu podemso usarla 1 vez y la elimina del inventario.Muestra una pista si es incorrecta y el textodecosas si no hay objeto para ber.
	public void FuncionAbrir()
	{

		// items[CurrentSelected] is read first, so it must be a valid index. The key is used up
		// only once, while the door is still locked.
		if(iv.items[iv.CurrentSelected].name==Clave && iv.activateHighLight && !gc.PuertaEntradaCasa)
		{
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected=iv.itemsEncontrados;//el current selected debe tomar el valor del nuevo menor
			iv.activateHighLight=false;
			iv.Resplandor.enabled=false;
			gc.PuertaEntradaCasa=true;
			gc.SaveGameStatus();

			// Only objects marked SoyUnapuerta update the door sprite immediately.
			if(SoyUnapuerta){AlphaPuertas();}
			// audios needs at least two clips: [0] plays on unlocking, and [1] plays when the door
			// is locked.
			audio.clip=audios[0];
			audio.Play();
			iv.SaveInventory();
		}
		else if(iv.items[iv.CurrentSelected].name!=Clave && iv.activateHighLight && !gc.PuertaEntradaCasa)
		{		
			// Random.Range(0,3) gives 0, 1 or 2, choosing one of three wrong-item hints.
			int textrnd=Random.Range(0,3);
			if(textrnd==0){HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));}
			else if(textrnd==1){HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));}
			else if(textrnd==2){HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));}
		}
		else if(gc.PuertaEntradaCasa)
		{
			// Once unlocked, every click changes to `scene` through the fader, and items are no
			// longer checked.
			tr.sceneToChange=scene;
			tr.fadedNow=true;

		}
		else
		{
			// Reached when the door is locked and no item is highlighted.
			HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("puertacerrada"));
			audio.clip=audios[1];
			audio.Play();
		}
	}
	public void AlphaPuertas()
	{
		// The door sprite is visible only when PuertaEntradaCasa is set.
		if(gc.PuertaEntradaCasa){puerta.color=Color.white;}
		else{puerta.color=Color.clear;}
	}
}
