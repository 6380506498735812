using UnityEngine;

public class blinkAlpha : MonoBehaviour {
	private tk2dSprite cuchillo;
	public float cantidadMov= 1.0f;
	public float speedAlpha = 2.0f;
	public float center = 1.0f;
	// Use this for initialization
	void Start () {
		cuchillo = gameObject.GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha swings between center minus and center plus cantidadMov. With the defaults that is
		// 0 to 2, over a period of 2π/speedAlpha, about 3.1 s.
		cuchillo.color = new Color(1,1,1,cantidadMov*Mathf.Cos(Time.time*speedAlpha)+center);
	}
}
