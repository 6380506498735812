/*
 * Handles a door opened with an inventory key. FuncionAbrir uses up the highlighted item if its
 * name equals Clave and saves GameController.PuertaSalon and the inventory. After that, each use
 * becomes a scene change through Transition.
 */
using UnityEngine;

public class PuertaConLlave : MonoBehaviour {
	public string Clave;
	public AudioClip[] audios = new AudioClip[0];
	private TextController HintController;
	private InventoryController iv;
	private Transition tr;
	public string scene;
	GameController gc;
	void Awake () {
		if (HintController == null)
        {
            HintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
        }
		
		iv=InventoryController._instance;
		
		if(tr == null)
		{
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		
		if(gc == null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

	}
	void Start(){
		AlphaPuertas ();

	}

	public void FuncionAbrir () {

		// Every call reads items[CurrentSelected] first, so that index must be valid whenever
		// FuncionAbrir runs.
		if(iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight==true && gc.PuertaSalon==false){
			iv.itemsEncontrados-=1;
			iv.items.RemoveAt(iv.CurrentSelected);
			// After the removal, the selection moves to itemsEncontrados, the new item count.
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight=false;
			iv.Resplandor.enabled=false;
			gc.PuertaSalon=true;
			gc.SaveGameStatus();
			AlphaPuertas();
			audio.clip= audios[0];
			audio.Play();
			iv.SaveInventory();
		}else if(iv.items[iv.CurrentSelected].name != Clave && iv.activateHighLight==true && gc.PuertaSalon==false){
			// Range with int arguments excludes the upper bound, so rnd is 0, 1 or 2 and one of
			// three hints shows.
			int rnd =UnityEngine.Random.Range(0, 3);
			if(rnd==0){
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
			}else if(rnd==1){
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
			}else if(rnd==2){
				HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
			}
		}else if(gc.PuertaSalon==true){
			tr.sceneToChange= scene;
			tr.fadedNow= true;
			
		}else{
			// Reached when no item is highlighted and the door is still closed. audios must hold
			// at least two clips.
			HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("puertapomo"));
			audio.clip= audios[1];
			audio.Play();
			
		}
		
	}
	public void AlphaPuertas()
	{
		if (gc.PuertaSalon == true) {
			gameObject.GetComponent<tk2dSprite>().color = Color.white;
			
		} else{
			gameObject.GetComponent<tk2dSprite>().color = Color.clear;
			
		}
	}
}
