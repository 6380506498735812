/*
 * Pulses the zone sprite's alpha as cantidadMov times cos(time times speedAlpha) plus center; with
 * the defaults it runs from 2 down to 0 and back every π seconds.
 */
using UnityEngine;

public class touchzone : MonoBehaviour {

	private tk2dSprite zone;
	public float cantidadMov=1f;
	public float speedAlpha=2f,center=1f;
	// Use this for initialization
	void Start () {
		zone= gameObject.GetComponent<tk2dSprite>();
	}
	
	void FixedUpdate () {
		zone.color= new Color(253f/255f,255f/255f,137f/255f,cantidadMov*Mathf.Cos(Time.time*speedAlpha)+center);
	}
}
