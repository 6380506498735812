/*
 * Runs a puzzle of four sticks, each with a value from 0 to 4 that its button steps up and down.
 * ControlPalos moves every stick to the height for its value each frame. PuzleResuelto waits for
 * 1, 4, 3, 2, then sets GameController.PuzleHab1, saves and opens the drawer doors. AbrirCajon
 * restores the solved or unsolved layout at Start, and CogerLlave gives the medallion once after
 * the solve.
 */
using UnityEngine;

public class PuzleHab1Control : MonoBehaviour
{
	TextController hintController;
	GameController gc;
	public tk2dSprite cajon;
	public int palo1;
	public int palo2;
	public int palo3;
	public int palo4;
	public tk2dSprite p1;
	public tk2dSprite p2;
	public tk2dSprite p3;
	public tk2dSprite p4;
	/// <summary>
	/// Direction flag for each stick: true means the next press adds one, false means it subtracts
	/// one.
	/// </summary>
	bool positive1=true;
	bool positive2=true;
	bool positive3=true;
	bool positive4=true;
	public tk2dSprite puertaizquierda;
	public tk2dSprite puertaderecha;
	void Awake()
	{
		//We get components at the very first frame,if not,might crash if you are only working on this scene
		if(gc == null)
		{
			gc = GameObject.Find ("GameController").GetComponent<GameController>();
		}
		if(hintController == null)
		{
			hintController =  GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}
	
	void Start()
	{
		AbrirCajon();
	}
	
	void Update()
	{
		ControlPalos();
		PuzleResuelto();
	}
	
	void CogerLlave ()
	{
		// Taking the medallion needs the puzzle solved and the medallion not yet held. Before the
		// solve, only the hint is shown.
		if (gc.PuzleHab1==true && gc.MedallonAzul==false) {
			InventoryController._instance.AddItems (this.gameObject);
			audio.Play ();
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("unmedallonazul"));
			gc.MedallonAzul=true;
			gc.SaveGameStatus ();
		}

		if (gc.PuzleHab1 == false) {
			hintController.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("resolverpuzle"));
		}
	}
	
	void ControlPuzle(tk2dUIItem source)
	{
		// Presses are ignored once solved, so the sticks stay at the solution.
		if (gc.PuzleHab1==false) {
			if (source.name == "Boton1") {
				if (positive1) {
					palo1++;
				} else {
					palo1--;
				}//change direction
				// The value bounces between the ends. From 3 going up it reaches 4, the flag
				// flips, and the next press gives 3. At 0 it flips back to climbing.
				if (palo1 == 0) {
					positive1 = true;
				} else if (palo1 == 4) {
					positive1 = false;
				}

			} else if (source.name == "Boton2") {
				
				if (positive2) {
					palo2++;
					
				} else {
					palo2--;
				}//change direction
				if (palo2 == 0) {
					
					positive2 = true;
				} else if (palo2 == 4) {
					positive2 = false;
				}
			} else if (source.name == "Boton3") {
				
				if (positive3) {
					palo3++;
					
				} else {
					palo3--;
				}//change direction
				if (palo3 == 0) {
					
					positive3 = true;
				} else if (palo3 == 4) {
					positive3 = false;
				}
			} else if (source.name == "Boton4") {
				
				if (positive4) {
					palo4++;
					
				} else {
					palo4--;
				}//change direction
				if (palo4 == 0) {
					
					positive4 = true;
				} else if (palo4 == 4) {
					positive4 = false;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Each value maps to one fixed world height at the stick's own x: 0 to 4 give y -216, -100,
	/// 45, 165, 300. A value outside 0 to 4 leaves the stick where it is.
	/// </summary>
	void ControlPalos(){
		if (palo1 == 0) {
		
			p1.transform.position=new Vector3(-500.1039f,-216f,0f);
		} else if (palo1 == 1) {
			p1.transform.position=new Vector3(-500.1039f,-100f,0f);
		} else if (palo1 == 2) {
			p1.transform.position=new Vector3(-500.1039f,45f,0f);
		} else if (palo1 == 3) {
			p1.transform.position=new Vector3(-500.1039f,165f,0f);
		} else if (palo1 == 4) {
			p1.transform.position=new Vector3(-500.1039f,300f,0f);
		}
		if (palo2 == 0) {
		
			p2.transform.position =new Vector3(-181.7104f,-216f,0f);
		} else if (palo2 == 1) {
			p2.transform.position=new Vector3(-181.7104f,-100f,0f);
		} else if (palo2 == 2) {
			p2.transform.position=new Vector3(-181.7104f,45f,0f);
		} else if (palo2 == 3) {
			p2.transform.position=new Vector3(-181.7104f,165f,0f);
		} else if (palo2 == 4) {
			p2.transform.position=new Vector3(-181.7104f,300f,0f);
		}
		if (palo3 == 0) {
		
			p3.transform.position=new Vector3(141.9897f,-216f,0f);
		} else if (palo3 == 1) {
			p3.transform.position=new Vector3(141.9897f,-100f,0f);
		} else if (palo3 == 2) {
			p3.transform.position=new Vector3(141.9897f,45f,0f);
		} else if (palo3 == 3) {
			p3.transform.position=new Vector3(141.9897f,165f,0f);
		} else if (palo3 == 4) {
			p3.transform.position=new Vector3(141.9897f,300f,0f);
		}
		if (palo4 == 0) {
		
			p4.transform.position=new Vector3(457.73f,-216f,0f);
		} else if (palo4 == 1) {
			p4.transform.position=new Vector3(457.73f,-100f,0f);
		} else if (palo4 == 2) {
			p4.transform.position=new Vector3(457.73f,45f,0f);
		} else if (palo4 == 3) {
			p4.transform.position=new Vector3(457.73f,165f,0f);
		} else if (palo4 == 4) {
			p4.transform.position=new Vector3(457.73f,300f,0f);
		}
	}
	
	void PuzleResuelto ()
	{
		// The PuzleHab1 check stops this block from firing again every frame once the solution is
		// reached.
		if (palo1 == 1 && palo2 == 4 && palo3 == 3 && palo4 == 2 && gc.PuzleHab1 == false) {

			cajon.audio.Play ();
			gc.PuzleHab1=true;
			gc.SaveGameStatus ();
			AbrirCajon();
	
		}

	}
	/// <summary>
	/// When solved, it forces the values to the solution so ControlPalos draws the sticks there
	/// after a reload. It also slides the doors to their open local positions and shows the
	/// medallion only if it has not been taken. When unsolved, the doors go to their closed
	/// positions and the medallion is hidden.
	/// </summary>
	void AbrirCajon(){
		if (gc.PuzleHab1==true) {
			palo1=1;
			palo2=4;
			palo3=3;
			palo4=2;
			puertaizquierda.transform.localPosition=new Vector3(-573.4f,-380.752f,0f);
			puertaderecha.transform.localPosition=new Vector3(511.4f,-380.752f,0f);
			if(gc.MedallonAzul==false){
				gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}else{
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}

		}else if(gc.PuzleHab1==false){
			puertaizquierda.transform.localPosition=new Vector3(-212.5128f,-380.752f,0f);
			puertaderecha.transform.localPosition=new Vector3(163.8255f,-380.752f,0f);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}
