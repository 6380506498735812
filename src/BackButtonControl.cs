/*
 * Shows a back button in most scenes and, when it is pressed, fades to the scene one level up from
 * the loaded one. Update hides the sprite and disables the tk2dUIItem in listed scenes that have
 * no back target, such as the menu, intro and ending screens, and enables them everywhere else.
 * BackButton maps the loaded scene name to its parent scene and hands that parent to the "Fader"
 * Transition. A scene name missing from the table only plays the click sound.
 */
using UnityEngine;

public class BackButtonControl : MonoBehaviour {
	
	/// <summary>
	/// Looked up by the "Fader" tag in Start, and again in BackButton whenever the reference is
	/// still null.
	/// </summary>
	Transition transition;
	
	void Start () {
		if (transition == null){
			transition=GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
	}
	
	
	void Update () {
		
		// Runs every frame, so the button follows the loaded scene without other scripts having to
		// toggle it. Names must match exactly, including case and spaces.
		if (Application.loadedLevelName == "EntradaCasa"||Application.loadedLevelName =="Pre-Intro"||Application.loadedLevelName == "Menu"||Application.loadedLevelName == "Opciones" || Application.loadedLevelName == "prefin"||Application.loadedLevelName == "finalparteuno" || Application.loadedLevelName == "final2" || Application.loadedLevelName == "OtherGames"){
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<tk2dUIItem>().enabled = false;}
		else{
		gameObject.GetComponent<SpriteRenderer>().enabled=true;
		gameObject.GetComponent<tk2dUIItem>().enabled = true;}
		
		}
	
	/// <summary>
	/// The sound plays before any scene check, so a press is heard even in scenes with no mapping.
	/// </summary>
	public void BackButton () {
		audio.Play();
		if (transition == null){
			transition=GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		// Each branch tests a different scene name, writes the destination into sceneToChange and
		// then raises fadedNow. This is the same two-field request that ChangeScenes and the door
		// scripts make.
		if (Application.loadedLevelName == "PuertaEntradaCasa"){
			transition.sceneToChange = "EntradaCasa";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "Hall"){
			transition.sceneToChange = "PuertaEntradaCasa";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "Rellano"){
			transition.sceneToChange = "Hall";
			transition.fadedNow = true;}
		// The scene name is matched exactly as spelled here, so it must equal the level's name in
		// the build.
		if (Application.loadedLevelName == "lEVEL1"){
			transition.sceneToChange = "Rellano";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "Exterior 1"){
			transition.sceneToChange = "EntradaCasa";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "Cocica"){
			transition.sceneToChange = "Hall";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "salon"){
			transition.sceneToChange = "Hall";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "aseo"){
			transition.sceneToChange = "Rellano";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "hab1"){
			transition.sceneToChange = "Rellano";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "hab2"){
			transition.sceneToChange = "Rellano";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "pasillo"){
			transition.sceneToChange = "Rellano";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "habprincipal"){
			transition.sceneToChange = "pasillo";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "Despacho"){
			transition.sceneToChange = "pasillo";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "escbuhardilla"){
			transition.sceneToChange = "pasillo";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "buhardilla"){
			transition.sceneToChange = "escbuhardilla";
			transition.fadedNow = true;}
		// Sub-screens lead back to the room that contains them. For example, SubPuzlePasillo
		// returns to pasillo and SubBanera returns to aseo.
		if (Application.loadedLevelName == "SubPantallaBuzon"){
			transition.sceneToChange = "EntradaCasa";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "puzlehall"){
			transition.sceneToChange = "Hall";
			transition.fadedNow = true;}
		
		if (Application.loadedLevelName == "CuadroPasillo"){
			transition.sceneToChange = "pasillo";
			transition.fadedNow = true;}
		
		if (Application.loadedLevelName == "SubCajonAseo"){
			transition.sceneToChange = "aseo";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubPuzlePasillo"){
			transition.sceneToChange = "pasillo";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCubo"){
			transition.sceneToChange = "Exterior 1";
			transition.fadedNow = true;}
		// The chain can run several steps deep. From SubReceta, presses lead to SubCubo, then
		// Exterior 1, then EntradaCasa, where Update hides the button.
		if (Application.loadedLevelName == "SubReceta"){
			transition.sceneToChange = "SubCubo";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "subHorno"){
			transition.sceneToChange = "Cocica";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "puzleHorno"){
			transition.sceneToChange = "subHorno";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "PuertaCobertizo"){
			transition.sceneToChange = "Exterior 1";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "Cobertizo"){
			transition.sceneToChange = "Exterior 1";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCajaCarton"){
			transition.sceneToChange = "buhardilla";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCuadroBuhardilla"){
			transition.sceneToChange = "buhardilla";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "puzleCoches"){
			transition.sceneToChange = "Rellano";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCama"){
			transition.sceneToChange = "hab2";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "Coche"){
			transition.sceneToChange = "Exterior 1";
			transition.fadedNow = true;}
		// From InteriorCoche it takes two presses to reach Exterior 1, by way of Coche.
		if (Application.loadedLevelName == "InteriorCoche"){
			transition.sceneToChange = "Coche";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCajamedallones"){
			transition.sceneToChange = "Despacho";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubPuzleCuadro"){
			transition.sceneToChange = "Despacho";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCuadroAbierto"){
			transition.sceneToChange = "Despacho";
			transition.fadedNow = true;}
		// SubCarta returns to SubCuadroAbierto. Further presses go to Despacho, pasillo, Rellano,
		// Hall, PuertaEntradaCasa and finally EntradaCasa.
		if (Application.loadedLevelName == "SubCarta"){
			transition.sceneToChange = "SubCuadroAbierto";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCuadroSalon"){
			transition.sceneToChange = "salon";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCajaSalon"){
			transition.sceneToChange = "salon";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubReloj"){
			transition.sceneToChange = "Hall";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubLibroCocina"){
			transition.sceneToChange = "Cocica";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubLibroSalon"){
			transition.sceneToChange = "salon";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "puzlehab1"){
			transition.sceneToChange = "hab1";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubDeposito"){
			transition.sceneToChange = "buhardilla";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubBanera"){
			transition.sceneToChange = "aseo";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubBotes"){
			transition.sceneToChange = "Cocica";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubMotor"){
			transition.sceneToChange = "Exterior 1";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubPuzleMotor"){
			transition.sceneToChange = "SubMotor";
			transition.fadedNow = true;}
		// puzlecajafuerte returns to habprincipal, which in turn leads back to pasillo.
		if (Application.loadedLevelName == "puzlecajafuerte"){
			transition.sceneToChange = "habprincipal";
			transition.fadedNow = true;}
		if (Application.loadedLevelName == "SubCaballo"){
			transition.sceneToChange = "hab2";
			transition.fadedNow = true;}
		
		
		
		
	}
}
