/*
 * Runs a three-needle dial puzzle that guards a drawer holding an item. Each AgujaN method turns
 * its needle by -45 degrees and advances its counter modulo 8, but only while MotorDeposito is set
 * and the puzzle is unsolved. Without power they show the "nocorriente" hint instead. Update
 * checks every frame for the counters 4, 7 and 2; on a match it sets PuzleDeposito, opens the
 * drawer and saves. CogerLlave then gives the item once, using the PiedraHorno flag.
 */
using UnityEngine;

public class ControlPuzleDeposito : MonoBehaviour {
	
	TextController hintController;
	GameController gc;
	InventoryController iv;
	
	public tk2dSprite cajon;
	public tk2dSprite Aguja1;
	public tk2dSprite Aguja2;
	public tk2dSprite Aguja3;
	public tk2dSprite luzverde;
	public tk2dSprite luzroja;
	/// <summary>
	/// Click counts in 45-degree steps, each kept in the range 0–7. They are public, so inspector
	/// values set the starting positions.
	/// </summary>
	public int agu1;
	public int agu2;
	public int agu3;
	// Use this for initialization
	void Awake () {
		iv=InventoryController._instance;
		if (gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if (hintController == null){
			hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}
	
	void Start () {
	
	AbrirCajon();
	
	// The guide appears on every visit until Guide3 has been set through CloseGuide.
	if (gc.Guide3 == false)
		{
		GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide3"));
		}
}
	
	void Update () {
		PuzleResuelto();
	}
	
	void AbrirCajon () {
		// In the solved state the drawer is shown, the item mesh is shown only if not yet taken,
		// and the needles snap to -180, -315 and -90. These are 4, 7 and 2 steps of 45 degrees,
		// matching the counters that solve the puzzle.
		if (gc.PuzleDeposito ==true){
			cajon.color = Color.white;
			if (!gc.PiedraHorno){
				gameObject.GetComponent<MeshRenderer>().enabled=true;
			}
			else{
				gameObject.GetComponent<MeshRenderer>().enabled=false;
			}
			Aguja1.transform.localEulerAngles = new Vector3(0, 0, -180);
			Aguja2.transform.localEulerAngles = new Vector3(0, 0, -315);
			Aguja3.transform.localEulerAngles = new Vector3(0, 0, -90);
		}	
		else if(gc.PuzleDeposito==false){
			cajon.color = Color.clear;
			gameObject.GetComponent<MeshRenderer>().enabled=false;
		}
		
		// The power lights depend only on MotorDeposito: green when it is set, red otherwise.
		if(gc.MotorDeposito==true){
		luzverde.color = Color.white;
		luzroja.color = Color.clear;
		}
		
		else
		{
		luzverde.color = Color.clear;
		luzroja.color = Color.white;	
		}
	}
	
	void CogerLlave () {
		// The item can be taken only after solving and only once. PiedraHorno is shared with
		// CogerPiedra.
		if (gc.PuzleDeposito == true && gc.PiedraHorno == false){
		iv.AddItems(gameObject);
		audio.Play();
		gameObject.GetComponent<MeshRenderer>().enabled=false;
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("tengopiedracande"));
		gc.PiedraHorno = true;
		gc.SaveGameStatus();
		}
		
		// An unsolved puzzle gives the "resolverpuzle" hint. A solved puzzle whose item is already
		// taken does nothing.
		if (gc.PuzleDeposito == false){
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("resolverpuzle"));
		}
	}
	
	void Aguja3method () {
		if (gc.MotorDeposito == true){
			if (gc.PuzleDeposito == false)
			{			
		// The counter wraps while the angle keeps decreasing. For example, agu3 at 7 becomes 0
		// while the needle turns another -45, which is the same position modulo 360.
		Aguja3.transform.localEulerAngles = new Vector3(0, 0, Aguja3.transform.localEulerAngles.z - 45) ;
		 agu3 = (agu3 + 1) % 8 ;
			}
						
		}
		else{
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("nocorriente"));
		}
	}
	
	void Aguja2method () {
		if (gc.MotorDeposito == true){
			if (gc.PuzleDeposito == false)
			{
		Aguja2.transform.localEulerAngles = new Vector3(0, 0, Aguja2.transform.localEulerAngles.z - 45);
		agu2 = (agu2 + 1) % 8 ;
			}
		}
		else{
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("nocorriente"));
		}
	}
	
	void Aguja1method () {
		if (gc.MotorDeposito == true){
			if (gc.PuzleDeposito == false)
			{
		Aguja1.transform.localEulerAngles = new Vector3(0, 0, Aguja1.transform.localEulerAngles.z - 45);
		agu1 = (agu1 + 1) % 8 ;
			}
		}
		else{
		hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("nocorriente"));
		}
	}
	
	
	void PuzleResuelto () {
		// The PuzleDeposito check lets the sound, flag, drawer update and save run only once.
		// After that the needles are locked, so the counters stay fixed.
		if (agu1 == 4 && agu2 == 7 && agu3 == 2 && gc.PuzleDeposito == false){
			cajon.audio.Play();
			gc.PuzleDeposito = true;
			AbrirCajon();
			gc.SaveGameStatus();}
	}
}
