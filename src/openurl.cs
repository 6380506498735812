/*
 * Opens the address held in url with the platform's default handler.
 */
using UnityEngine;

public class openurl : MonoBehaviour {

public string url;
	
	void OpenUrl(){
		Application.OpenURL(url);
	}
}
