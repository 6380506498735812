/*
 * Holds the game's progress in one object that lives across scenes: door, item and puzzle flags
 * plus the last recorded scene index, which other scripts read and set through properties or
 * public fields. Awake keeps the first instance alive across scene loads and destroys later
 * copies, and the static _controller accessor finds an instance when asked. SaveGameStatus writes
 * each flag to ES2 under a string key. LoadGameStatus reads a key back only if it exists, so a
 * missing key leaves the inspector value. Loading runs on Start and after each scene load, which
 * replaces in-memory flags with whatever was last stored.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
	/// <summary>
	/// The shared instance, set by the first Awake or by the _controller getter; Awake compares
	/// against it to spot duplicates.
	/// </summary>
	private static GameController controller;

	/// <summary>
	/// Serialized so starting values can be set in the inspector; those values are what remain for
	/// any key LoadGameStatus does not find.
	/// </summary>
	[SerializeField]
	bool _historia;

	/// <summary>
	/// Build index of the last recorded scene; OnLevelWasLoaded writes it to storage,
	/// SaveGameStatus does not.
	/// </summary>
	[SerializeField]
	int _controlScenes;

	[SerializeField]
	bool _puertaEntrada;
	[SerializeField]
	bool _llaveBuzon;
	[SerializeField]
	bool _buzonAbierto;

	[SerializeField]
	bool _puzleHall;

	[SerializeField]
	bool _llaveCajoAseo;
	[SerializeField]
	bool _cajonAseoAbierto;

	[SerializeField]
	bool _pomo;
	[SerializeField]
	bool _puertaAseo;
	[SerializeField]
	bool _puertaCocina;
	[SerializeField]
	bool _puertaSalon;

	[SerializeField]
	bool _puertaBuhardilla;
	[SerializeField]
	bool _puzlepasillo;

	[SerializeField]
	bool _puzleHorno;
	[SerializeField]
	bool _piedraHorno;
	[SerializeField]
	bool _puertaHorno;

	[SerializeField]
	bool _pataCabra;
	[SerializeField]
	bool _piedraUsada;
	[SerializeField]
	bool _punzon;
	[SerializeField]
	bool _puertaCobertizo;
	[SerializeField]
	bool _cocheCobertizo;

	[SerializeField]
	bool _puzleCoche;
	[SerializeField]
	bool _cocheUsado;
	[SerializeField]
	bool _llaveCoche;
	[SerializeField]
	bool _piezaguantera;
	[SerializeField]
	bool _puertaCoche;
	[SerializeField]
	bool _guantera;

	[SerializeField]
	bool _medallonNaranja;
	[SerializeField]
	bool _medallonNaranjaUsado;
	[SerializeField]
	bool _medallonVerde;
	[SerializeField]
	bool _medallonVerdeUsado;
	[SerializeField]
	bool _medallonAzul;
	[SerializeField]
	bool _medallonAzulusado;

	[SerializeField]
	bool _cajamedallones;
	[SerializeField]
	bool _llavecrimen;

	[SerializeField]
	bool _puzleCuadro;
	[SerializeField]
	bool _mediomedallon;
	[SerializeField]
	bool _mediomedallonUsado;

	[SerializeField]
	bool _llaveplata;
	[SerializeField]
	bool _puzlereloj;
	[SerializeField]
	bool _puertahab2;

	[SerializeField]
	bool _puzleLibroCocina;

	[SerializeField]
	bool _llavehab1;
	[SerializeField]
	bool _puertahab1;
	[SerializeField]
	bool _puzlehab1;
	[SerializeField]
	bool _puertacajonyield;
	[SerializeField]
	bool _puertacrimen;

	[SerializeField]
	bool _puzleDeposito;
	[SerializeField]
	bool _MotorDeposito;
	[SerializeField]
	bool _cajaFuerte;
	[SerializeField]
	bool _iman;

	[SerializeField]
	bool _armario;

	[SerializeField]
	bool _banera;

	/// <summary>
	/// Public fields rather than properties, yet saved and loaded like the rest, under the keys
	/// guide1 to guide6.
	/// </summary>
	public bool Guide1;
	public bool Guide2;
	public bool Guide3;
	public bool Guide4;
	public bool Guide5;
	public bool Guide6;

	/// <summary>
	/// Saved and loaded under the key cartaleida.
	/// </summary>
	public bool cartaLeida;

	/// <summary>
	/// Each property below passes straight through to its serialized field with no checks; a write
	/// changes only memory until SaveGameStatus runs.
	/// </summary>
	public bool Banera{
		get{ return this._banera;}
		set{ this._banera = value;}
	}

	public bool Armario{
		get{ return this._armario;}
		set{ this._armario = value;}
	}

	public bool Iman{
		get{ return this._iman;}
		set{ this._iman = value;}
	}

	public bool CajaFuerte{
		get{ return this._cajaFuerte;}
		set{ this._cajaFuerte = value;}
	}

	public bool MotorDeposito{
		get{ return this._MotorDeposito;}
		set{ this._MotorDeposito = value;}
	}

	public bool PuzleDeposito{
		get{ return this._puzleDeposito;}
		set{ this._puzleDeposito = value;}
	}

	public bool PuertaCrimen{
		get{ return this._puertacrimen;}
		set{ this._puertacrimen = value;}
	}

	/// <summary>
	/// Backed by _puertacajonyield and stored under puertasyield; the property, field and key names
	/// all differ, so search for all three when tracing this flag.
	/// </summary>
	public bool PuertasYield{
		get{ return this._puertacajonyield;}
		set{ this._puertacajonyield = value;}
	}

	/// <summary>
	/// Read by Controlminipuzle.Start; when false the drawer shows puzle_hab1_sin_resolver whatever
	/// MedallonAzul holds.
	/// </summary>
	public bool PuzleHab1{
		get{ return this._puzlehab1;}
		set{ this._puzlehab1 = value;}
	}

	public bool Puertahab1{
		get{ return this._puertahab1;}
		set{ this._puertahab1 = value;}
	}

	public bool Llavehab1{
		get{ return this._llavehab1;}
		set{ this._llavehab1 = value;}
	}

	public bool PuzleLibroCocina{
		get{ return this._puzleLibroCocina;}
		set{ this._puzleLibroCocina = value;}
	}

	public bool PuertaHab2{
		get{ return this._puertahab2;}
		set{ this._puertahab2 = value;}
	}

	public bool PuzleReloj{
		get{ return this._puzlereloj; }
		set{ this._puzlereloj = value; }
	}

	public bool LlavePlata{
		get{ return this._llaveplata; }
		set{ this._llaveplata = value; }
	}

	public bool MedioMedallonUsado{
		get{return this._mediomedallonUsado;}
		set{this._mediomedallonUsado = value; }
	}

	public bool MedioMedallon{
		get{return this._mediomedallon;}
		set{this._mediomedallon = value; }
	}

	public bool PuzleCuadro{
		get{return this._puzleCuadro;}
		set{this._puzleCuadro = value;}
	}

	public bool LlaveCrimen{
		get {return this._llavecrimen;}
		set {this._llavecrimen = value;}
	}

	public bool Cajamedallones{
		get {return this._cajamedallones;}
		set {this._cajamedallones = value;}
	}

	public bool MedallonAzulusado{
		get {return this._medallonAzulusado;}
		set {this._medallonAzulusado = value;}
	}

	/// <summary>
	/// Also read by Controlminipuzle: with PuzleHab1 true, a true value shows
	/// puzle_hab1_sin_resuelto and a false one the _medallon variant.
	/// </summary>
	public bool MedallonAzul{
		get {return this._medallonAzul;}
		set {this._medallonAzul = value;}
	}

	public bool MedallonVerdeUsado{
		get {return this._medallonVerdeUsado;}
		set {this._medallonVerdeUsado = value;}
	}

	public bool MedallonVerde{
		get {return this._medallonVerde;}
		set {this._medallonVerde = value;}
	}

	public bool MedallonNaranjaUsado{
		get {return this._medallonNaranjaUsado;}
		set {this._medallonNaranjaUsado = value;}
	}

	public bool MedallonNaranja{
		get {return this._medallonNaranja;}
		set {this._medallonNaranja = value;}
	}

	public bool Guantera{
		get {return this._guantera;}
		set {this._guantera = value;}
	}

	public bool PuertaCoche{
		get {return this._puertaCoche;}
		set {this._puertaCoche = value;}
	}

	public bool PiezaGuantera{
		get {return this._piezaguantera;}
		set {this._piezaguantera = value;}
	}

	public bool LlaveCoche{
		get{ return this._llaveCoche;}
		set{ this._llaveCoche = value;}
	}

	public	bool CocheUsado{
		get { return this._cocheUsado;}
		set { this._cocheUsado = value;}
	}

	public bool PuzleCoche{
		get { return this._puzleCoche;}
		set { this._puzleCoche = value;}
	}

	public bool CocheCobertizo{
		get { return this._cocheCobertizo;}
		set { this._cocheCobertizo = value;}
	}

	public bool PuertaCobertizo{
		get { return this._puertaCobertizo;}
		set { this._puertaCobertizo = value;}
	}

	public bool Punzon{
		get { return this._punzon;}
		set { this._punzon = value;}
	}

	public bool PiedraUsada{
		get { return this._piedraUsada;}
		set { this._piedraUsada = value;}
	}

	public bool PataCabra{
		get { return this._pataCabra;}
		set { this._pataCabra = value;}
	}

	public bool PuertaHorno{
		get { return this._puertaHorno; }
		set { this._puertaHorno = value;}
	}

	public bool PiedraHorno{
		get { return this._piedraHorno; }
		set { this._piedraHorno = value;}
	}

	public bool PuzleHorno{
		get { return this._puzleHorno; }
		set { this._puzleHorno = value;}
	}

	public bool PuzlePasillo{
		get { return this._puzlepasillo; }
		set { this._puzlepasillo = value;}
	}

	public bool PuertaBuhardilla{
		get { return this._puertaBuhardilla; }
		set { this._puertaBuhardilla = value;}
	}

	public bool PuertaSalon{
		get { return this._puertaSalon; }
		set { this._puertaSalon = value;}
	}

	public bool PuertaCocina{
		get { return this._puertaCocina; }
		set { this._puertaCocina = value;}
	}

	public bool PuertaAseo{
		get { return this._puertaAseo; }
		set { this._puertaAseo = value;}
	}

	/// <summary>
	/// Backed by _cajonAseoAbierto and stored under cajonaseoabierto.
	/// </summary>
	public bool CajonAseo{
		get { return this._cajonAseoAbierto; }
		set { this._cajonAseoAbierto = value;}
	}

	public bool Pomo{
		get { return this._pomo; }
		set { this._pomo = value;}
	}

	/// <summary>
	/// Backed by _llaveCajoAseo and stored under llaveaseo.
	/// </summary>
	public bool LlaveAseo{
		get { return this._llaveCajoAseo; }
		set { this._llaveCajoAseo = value;}
	}

	public bool PuzleHall{
		get { return this._puzleHall;}
		set { this._puzleHall = value;}
	}

	public bool BuzonAbierto{
		get { return this._buzonAbierto; }
		set { this._buzonAbierto = value;}
	}

	public bool LlaveBuzon{
		get { return this._llaveBuzon;}
		set { this._llaveBuzon = value;}
	}

	/// <summary>
	/// Backed by _puertaEntrada and stored under puertaEntrada.
	/// </summary>
	public bool PuertaEntradaCasa{
		get { return this._puertaEntrada;}
		set { this._puertaEntrada = value;}
	}

	public bool historia{
		get{ return this._historia;}
		set{ this._historia = value;}
	}

	/// <summary>
	/// Setting this changes only memory; only OnLevelWasLoaded writes it to storage, and
	/// LoadGameStatus reads it back.
	/// </summary>
	public int controlScenes{
		get{ return this._controlScenes;}
		set{ this._controlScenes = value;}
	}

	/// <summary>
	/// Accessor for code that may run before any Awake has set the instance.
	/// </summary>
	public static GameController _controller{
		get{
			// FindObjectOfType returns an active GameController from the loaded scenes, which is
			// then kept across scene loads just as Awake does.
			if (controller == null) {
				controller = FindObjectOfType<GameController>();
				DontDestroyOnLoad(controller.gameObject);
			}
			return controller;
		}
	}

	/// <summary>
	/// The first instance to wake becomes controller and survives scene loads; a copy placed in a
	/// later scene destroys its own GameObject, so the surviving instance keeps its state and the
	/// copy's inspector values are dropped.
	/// </summary>
	void Awake(){
		if (controller == null) {
			controller = this; 
			DontDestroyOnLoad(this.gameObject);
		}else if(this != controller){
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Applies stored progress once the instance starts, replacing the inspector value of each
	/// field whose key exists.
	/// </summary>
	void Start(){
		LoadGameStatus ();
	}

	/// <summary>
	/// Unity calls this after a scene loads, passing that scene's build index.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		// Indices 0, 16 and 55 are never recorded, so the previous value stays. Example: loading
		// index 7 stores 7; loading 16 next leaves 7 in memory and in storage.
		if (level != 0 && level != 16 && level != 55) {
			controlScenes = level;
			// Saved at once, so the LoadGameStatus call below reads back this same number rather
			// than an older one.
			ES2.Save (_controlScenes, "controlScenes");
		}
		// Runs for every scene, the skipped indices included: flags changed since the last
		// SaveGameStatus go back to their stored values, while flags with no stored key keep their
		// current value.
		LoadGameStatus ();
	}


	/// <summary>
	/// Writes all flags except controlScenes in one pass. Call it before changing scene if changes
	/// must outlast the reload that OnLevelWasLoaded does.
	/// </summary>
	public void SaveGameStatus(){

		// Each key string must match the one in LoadGameStatus exactly, case included; otherwise
		// the value is saved but never read back.
		ES2.Save (_puertaEntrada, "puertaEntrada");
		ES2.Save (_llaveBuzon, "llavebuzon");
		ES2.Save (_buzonAbierto, "BuzonAbierto");
		ES2.Save (_historia, "historia");
		ES2.Save (_puzleHall, "puzlehall");
		ES2.Save (_llaveCajoAseo, "llaveaseo");
		ES2.Save (_cajonAseoAbierto, "cajonaseoabierto");
		ES2.Save (_pomo, "pomo");
		ES2.Save (_puertaAseo, "puertaaseo");
		ES2.Save (_puertaCocina, "puertaCocina");
		ES2.Save (_puertaSalon, "puertaSalon");
		// The key is shortened to puertaBuha both here and in LoadGameStatus.
		ES2.Save (_puertaBuhardilla, "puertaBuha");
		ES2.Save (_puzlepasillo, "puzlepasillo");
		ES2.Save (_puzleHorno, "puzleHorno");
		ES2.Save (_piedraHorno, "piedraHorno");
		ES2.Save (_puertaHorno, "puertaHorno");
		ES2.Save (_pataCabra, "patacabra");
		ES2.Save (_piedraUsada, "piedrausada");
		ES2.Save (_punzon, "punzon");
		ES2.Save (_puertaCobertizo, "puertacobertizo");
		ES2.Save (_cocheCobertizo, "cochecobertizo");
		ES2.Save (_puzleCoche, "puzleCoche");
		ES2.Save (_cocheUsado, "cocheUsado");
		ES2.Save (_llaveCoche, "llavecoche");
		ES2.Save (_piezaguantera, "piezaguantera");
		ES2.Save (_puertaCoche, "puertacoche");
		ES2.Save (_guantera, "guantera");
		ES2.Save (_medallonNaranja, "medallonnaranja");
		ES2.Save (_medallonNaranjaUsado, "medallonnaranjausado");
		ES2.Save (_medallonVerde, "medallonverde");
		ES2.Save (_medallonVerdeUsado, "medallonverdeusado");
		ES2.Save (_medallonAzul, "medallonazul");
		ES2.Save (_medallonAzulusado, "medallonazulusado");
		ES2.Save (_cajamedallones, "cajamedallones");
		ES2.Save (_llavecrimen, "llavecrimen");
		ES2.Save (_puzleCuadro, "puzleCuadro");
		ES2.Save (_mediomedallon, "mediomedallon");
		ES2.Save (_mediomedallonUsado, "mediomedallonusado"); 
		ES2.Save (_llaveplata, "llaveplata");
		ES2.Save (_puzlereloj, "puzlereloj");
		ES2.Save (_puertahab2, "puertahab2");
		// The property is PuzleLibroCocina, but the key is librococina.
		ES2.Save (_puzleLibroCocina, "librococina");
		ES2.Save (_llavehab1, "llavehab1");
		ES2.Save (_puertahab1, "puertahab1");
		ES2.Save (_puzlehab1, "puzlehab1");
		ES2.Save (_puertacajonyield, "puertasyield");
		// Guide and cartaLeida values are saved from public fields, not through properties, with
		// lowercase keys.
		ES2.Save (Guide1, "guide1");
		ES2.Save (Guide2, "guide2");
		ES2.Save (Guide3, "guide3");
		ES2.Save (Guide4, "guide4");
		ES2.Save (Guide5, "guide5");
		ES2.Save (Guide6, "guide6");
		ES2.Save (cartaLeida, "cartaleida");
		ES2.Save (_puertacrimen, "puertacrimen");
		ES2.Save (_puzleDeposito, "puzledeposito");
		ES2.Save (_MotorDeposito, "motordeposito");
		ES2.Save (_cajaFuerte, "cajafuerte");
		ES2.Save (_iman, "iman");
		ES2.Save (_armario, "armario");
		ES2.Save (_banera, "banera");
	}

	/// <summary>
	/// Restores each flag on its own: a key that exists overwrites the value, and an absent key
	/// leaves it alone. A fresh install keeps the inspector values, and a partial save restores
	/// only what was written.
	/// </summary>
	public void LoadGameStatus(){

		if (ES2.Exists ("historia")) {
			historia = ES2.Load<bool>("historia");
		}

		// The only int key; each other key is loaded as bool.
		if (ES2.Exists ("controlScenes")) {
			controlScenes = ES2.Load<int>("controlScenes");
		}

		// Hall

		if (ES2.Exists ("puertaEntrada")) {
			PuertaEntradaCasa = ES2.Load<bool>("puertaEntrada");
		}

		if (ES2.Exists ("llavebuzon")) {
			LlaveBuzon = ES2.Load<bool>("llavebuzon");
		}

		if (ES2.Exists ("BuzonAbierto")) {
			BuzonAbierto = ES2.Load<bool>("BuzonAbierto");
		}

		if (ES2.Exists ("puzlehall")) {
			PuzleHall = ES2.Load<bool>("puzlehall");
		}

		// baño

		if (ES2.Exists ("llaveaseo")) {
			LlaveAseo = ES2.Load<bool>("llaveaseo");
		}

		if (ES2.Exists ("cajonaseoabierto")) {
			CajonAseo = ES2.Load<bool>("cajonaseoabierto");
		}

		if (ES2.Exists ("pomo")) {
			Pomo = ES2.Load<bool>("pomo");
		}

		if (ES2.Exists ("puertaaseo")) {
			PuertaAseo = ES2.Load<bool>("puertaaseo");
		}

		if (ES2.Exists ("puertaCocina")) {
			PuertaCocina = ES2.Load<bool>("puertaCocina");
		}

		if (ES2.Exists ("puertaSalon")) {
			PuertaSalon = ES2.Load<bool>("puertaSalon");
		}

		// Buhardilla

		if (ES2.Exists ("puertaBuha")) {
			PuertaBuhardilla = ES2.Load<bool>("puertaBuha");
		}

		if (ES2.Exists ("puzlepasillo")) {
			PuzlePasillo = ES2.Load<bool>("puzlepasillo");
		}

		//Cocina

		if (ES2.Exists ("puzleHorno")) {
			PuzleHorno = ES2.Load<bool>("puzleHorno");
		}
		if (ES2.Exists ("piedraHorno")) {
			PiedraHorno = ES2.Load<bool>("piedraHorno");
		}
		if (ES2.Exists ("puertaHorno")) {
			PuertaHorno = ES2.Load<bool>("puertaHorno");
		}

		//Cobertizo

		if (ES2.Exists ("patacabra")) {
			PataCabra = ES2.Load<bool>("patacabra");
		}
		if (ES2.Exists ("piedrausada")) {
			PiedraUsada = ES2.Load<bool>("piedrausada");
		}
		if (ES2.Exists ("punzon")) {
			Punzon = ES2.Load<bool>("punzon");
		}
		if (ES2.Exists ("puertacobertizo")) {
			PuertaCobertizo = ES2.Load<bool>("puertacobertizo");
		}
		if (ES2.Exists ("cochecobertizo")) {
			CocheCobertizo = ES2.Load<bool>("cochecobertizo");
		}

		// Parking

		if (ES2.Exists ("puzleCoche")) {
			this.PuzleCoche = ES2.Load<bool>("puzleCoche");
		}
		if (ES2.Exists ("cocheUsado")) {
			CocheUsado = ES2.Load<bool>("cocheUsado");
		}
		if (ES2.Exists ("llavecoche")) {
			LlaveCoche = ES2.Load<bool>("llavecoche");
		}
		if (ES2.Exists ("piezaguantera")) {
			PiezaGuantera = ES2.Load<bool>("piezaguantera");
		}
		if (ES2.Exists ("puertacoche")) {
			this.PuertaCoche = ES2.Load<bool>("puertacoche");
		}
		if (ES2.Exists ("guantera")) {
			Guantera = ES2.Load<bool>("guantera");
		}

		// Salon

		if (ES2.Exists ("medallonnaranja")) {
			MedallonNaranja = ES2.Load<bool>("medallonnaranja");
		}

		if (ES2.Exists ("medallonnaranjausado")) {
			MedallonNaranjaUsado = ES2.Load<bool>("medallonnaranjausado");
		}

		if (ES2.Exists ("medallonverde")) {
			MedallonVerde = ES2.Load<bool>("medallonverde");
		}

		if (ES2.Exists ("medallonverdeusado")) {
			MedallonVerdeUsado = ES2.Load<bool>("medallonverdeusado");
		}

		if (ES2.Exists ("medallonazul")) {
			MedallonAzul = ES2.Load<bool>("medallonazul");
		}

		if (ES2.Exists ("medallonazulusado")) {
			MedallonAzulusado = ES2.Load<bool>("medallonazulusado");
		}

		if (ES2.Exists ("cajamedallones")) {
			Cajamedallones = ES2.Load<bool>("cajamedallones");
		}

		if (ES2.Exists ("llavecrimen")) {
			LlaveCrimen = ES2.Load<bool>("llavecrimen");
		}

		if (ES2.Exists ("puzleCuadro")) {
			PuzleCuadro = ES2.Load<bool>("puzleCuadro");
		}

		if (ES2.Exists ("mediomedallon")) {
			MedioMedallon = ES2.Load<bool>("mediomedallon");
		}

		if (ES2.Exists ("mediomedallonusado")) { 
			MedioMedallonUsado = ES2.Load<bool>("mediomedallonusado");
		}

		// Dormitorio 2

		if (ES2.Exists ("llaveplata")) {
			LlavePlata = ES2.Load<bool>("llaveplata");
		}

		if (ES2.Exists ("puzlereloj")) {
			PuzleReloj = ES2.Load<bool>("puzlereloj");
		}

		if (ES2.Exists ("puertahab2")) {
			this.PuertaHab2 = ES2.Load<bool>("puertahab2");
		}

		// Dormitorio 1

		if (ES2.Exists ("librococina")) {
			PuzleLibroCocina = ES2.Load<bool>("librococina");
		}

		if (ES2.Exists ("llavehab1")) {
			Llavehab1 = ES2.Load<bool>("llavehab1");
		}

		if (ES2.Exists ("puertahab1")) {
			Puertahab1 = ES2.Load<bool>("puertahab1");
		}

		if (ES2.Exists ("puzlehab1")) {
			// Controlminipuzle pairs this flag with MedallonAzul to choose the drawer sprite, so
			// both must be loaded before a scene's Start runs for its sprite to match storage.
			PuzleHab1 = ES2.Load<bool>("puzlehab1");
		}

		if (ES2.Exists ("puertasyield")) {
			PuertasYield = ES2.Load<bool>("puertasyield");
		}

		// Guide

		if (ES2.Exists ("guide1")) {
			Guide1 = ES2.Load<bool>("guide1");
		}
		if (ES2.Exists ("guide2")) {
			Guide2 = ES2.Load<bool>("guide2");
		}
		if (ES2.Exists ("guide3")) {
			Guide3 = ES2.Load<bool>("guide3");
		}
		if (ES2.Exists ("guide4")) {
			Guide4 = ES2.Load<bool>("guide4");
		}
		if (ES2.Exists ("guide5")) {
			Guide5 = ES2.Load<bool>("guide5");
		}
		if (ES2.Exists ("guide6")) {
			Guide6 = ES2.Load<bool>("guide6");
		}
		if (ES2.Exists ("cartaleida")) {
			cartaLeida = ES2.Load<bool>("cartaleida");
		}

		// Escena del crimen

		if (ES2.Exists ("puertacrimen")) {
			this.PuertaCrimen = ES2.Load<bool>("puertacrimen");
		}
		if (ES2.Exists ("puzledeposito")) {
			PuzleDeposito = ES2.Load<bool>("puzledeposito");
		}
		if (ES2.Exists ("motordeposito")) {
			MotorDeposito = ES2.Load<bool>("motordeposito");
		}
		if (ES2.Exists ("cajafuerte")) {
			CajaFuerte = ES2.Load<bool>("cajafuerte");
		}
		if (ES2.Exists ("iman")) {
			Iman = ES2.Load<bool>("iman");
		}

		if (ES2.Exists ("armario")) {
			Armario = ES2.Load<bool>("armario");
		}

		if (ES2.Exists ("banera")) {
			Banera = ES2.Load<bool>("banera");
		}
	}
}
