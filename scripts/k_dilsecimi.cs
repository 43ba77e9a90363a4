/*
 * Draws two square language buttons sized by screen height; a press stores "eng" or "tr" under
 * dil, loads anasayfa and shows a loading message.
 */
using UnityEngine;

public class k_dilsecimi : MonoBehaviour {

public Texture btnTexture_tr;
public GUIText yazi;
public Texture btnTexture_eng;

void Start () {
}

void Update () {
}

void OnGUI() {

	if(GUI.Button(new Rect(Screen.width/2- Screen.width/3,Screen.height/2- Screen.height/12,Screen.height/2.5f,Screen.height/2.5f),btnTexture_eng)) {
		PlayerPrefs.SetString("dil","eng");
		Application.LoadLevel("anasayfa");
		yazi.text = "LOADING...";
	}

	// This x mirrors the first button about the screen center, so its right edge sits W/3 right of
	// center.
	if(GUI.Button(new Rect(Screen.width/2+(Screen.width/2- (Screen.width/2- Screen.width/3+Screen.height/2.5f)),Screen.height/2- Screen.height/12,Screen.height/2.5f,Screen.height/2.5f),btnTexture_tr)) {
		PlayerPrefs.SetString("dil","tr");
		Application.LoadLevel("anasayfa");
		yazi.text = "YUKLENIYOR...";
	}
}

}
