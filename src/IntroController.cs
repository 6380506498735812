/*
 * Each frame, once the knife mesh is hidden, this switches the intro scene meshes. It hides
 * escenas[2> and shows escenas[0] while the inventory highlight is off. With the highlight on, it
 * hides escenas[0] and shows escenas[3]. While the knife renders, nothing changes.
 */
using UnityEngine;

public class IntroController : MonoBehaviour {

	public MeshRenderer cuchillo;
	public GameObject[] escenas = new GameObject[3];
	
	
	// Update is called once per frame
	void Update ()
	{
		if(cuchillo.enabled == false && !InventoryController._instance.activateHighLight)
		{
			escenas[2].GetComponent<MeshRenderer>().enabled = false;
			escenas[0].GetComponent<MeshRenderer>().enabled = true;
		}
		else if(cuchillo.enabled == false && InventoryController._instance.activateHighLight)
		{
			escenas[2].GetComponent<MeshRenderer>().enabled = false;
			escenas[0].GetComponent<MeshRenderer>().enabled = false;
			escenas[3].GetComponent<MeshRenderer>().enabled = true;
		}
	}
}
