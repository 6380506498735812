/*
 * Drives a sprite that rises from startMarker to endMarker and then fades to scene, gated on the
 * saved Banera flag. The first use of the matching item consumes it, sets Banera, saves and makes
 * the sprite visible. After that, a further FuncionAbrir call starts the movement, and Update
 * moves the sprite each frame until its y reaches 106. It then requests the scene change and hides
 * the sprite.
 */
using UnityEngine;
	
public class ControlIman : MonoBehaviour {
	
	public string Clave;
	private TextController HintController;
	private InventoryController iv;
	private GameController gc;
	public string scene;
	/// <summary>
	/// True only while the sprite is moving; Update does nothing when it is false.
	/// </summary>
	private bool golerp = false;
	/// <summary>
	/// With these defaults the path is vertical and journeyLength is 107 - (-403.1392) = 510.1392
	/// units. At speed 1 the sprite needs about 509 seconds to reach y 106.
	/// </summary>
	public Vector3 startMarker = new Vector3(146.813f, -403.1392f , 0);
	public Vector3 endMarker = new Vector3(146.813f, 107f, 0);
	public float speed = 1.0f;
	private float startTime;
	private float journeyLength;
	Transition tr;
	
	void Awake()
	{
		if (HintController == null)
		{
			HintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}	
		iv = InventoryController._instance;
		if (tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		if (gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	
	void Start()
	{
		// Reset when the movement starts in FuncionAbrir, so the progress counts from that press
		// rather than from scene load.
		startTime = Time.time;
		journeyLength = Vector3.Distance(startMarker, endMarker);
		AlphaPuertas();
	}
	
	void Update()
	{
		if(golerp)
		{
		float distCovered = (Time.time - startTime) * speed;
		// The fraction passes 1 over time, but Vector3.Lerp clamps it, so the sprite stops at
		// endMarker.
		float fracJourney = distCovered / journeyLength;
		transform.position = Vector3.Lerp(startMarker, endMarker, fracJourney);
			// The trigger sits just below endMarker's y of 107, so endMarker.y must be at least
			// 106 for the scene change to fire.
			if (transform.position.y >= 106){
				Debug.Log("TERMINAAADOOO");
				tr.sceneToChange = scene;
				tr.fadedNow = true;
				golerp=false;
				gameObject.GetComponent<tk2dSprite>().color = Color.clear;
				}
		}
	}
	
	public void FuncionAbrir() {
		// The item branches both require Banera to be false. Once it is true, every call falls
		// through to the movement branch.
		if (iv.items[iv.CurrentSelected].name == Clave && iv.activateHighLight && gc.Banera == false) {
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.Banera = true;
			gc.SaveGameStatus();
			AlphaPuertas();
			iv.SaveInventory();
		}
		
		else if (iv.items[iv.CurrentSelected].name != Clave && iv.activateHighLight && gc.Banera == false) {
			int r = UnityEngine.Random.Range(0,3);
	     	if(r==0){
		 		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));}
	     	else if(r==1){
		 		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));}
		 	else if(r==2){
		 		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));}
		}
		else if (gc.Banera == true){if(!golerp) startTime = Time.time; golerp = true;}
		
		else
		HintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("unabanera"));
	}
	public void AlphaPuertas(){
		if (gc.Banera == true){
		gameObject.GetComponent<tk2dSprite>().color = Color.white;
		}
		else{
		gameObject.GetComponent<tk2dSprite>().color = Color.clear;
		}
	}
}
