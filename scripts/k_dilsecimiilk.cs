/*
 * Asks for a language only until the dildurum preference is "1": until then it shows the prompt
 * and two language buttons, and a press stores dil, sets dildurum to "1" and loads
 * girissayfasieng. After that it shows the loading text for the stored language and loads that
 * scene straight from OnGUI.
 */
using UnityEngine;

public class k_dilsecimiilk : MonoBehaviour {

public GUIText yazi;
public GUIText yazieng;
public GUIText yazitr;
public Texture btnTexture_eng;
public Texture btnTexture_tr;


void Start () {
}

void Update () {
}


void OnGUI() {
if(PlayerPrefs.GetString("dildurum") != "1") {
yazi.active = true;
yazieng.active = false;
yazitr.active = false;
	if(GUI.Button(new Rect(Screen.width/2- Screen.width/3,Screen.height/2- Screen.height/12,Screen.height/2.5f,Screen.height/2.5f),btnTexture_eng)) {
		PlayerPrefs.SetString("dil","eng");
		PlayerPrefs.SetString("dildurum","1");
		Application.LoadLevel("girissayfasieng");
		yazi.text = "LOADING...";
	}

	if(GUI.Button(new Rect(Screen.width/2+(Screen.width/2- (Screen.width/2- Screen.width/3+Screen.height/2.5f)),Screen.height/2- Screen.height/12,Screen.height/2.5f,Screen.height/2.5f),btnTexture_tr)) {
		PlayerPrefs.SetString("dil","tr");
		PlayerPrefs.SetString("dildurum","1");
		Application.LoadLevel("girissayfasieng");
		yazi.text = "YUKLENIYOR...";
	}
}else if(PlayerPrefs.GetString("dil") == "eng") {
yazi.active = false;
yazieng.active = true;
yazitr.active = false;
Application.LoadLevel("girissayfasieng");
}else {
yazi.active = false;
yazieng.active = false;
yazitr.active = true;
Application.LoadLevel("girissayfasieng");
}
}

}
