/*
 * Lets the player enter a name of at most 13 characters: at start it restores a saved name from
 * the yazi preference, draws a text field with a counter, and KAYDET saves the name to pano and
 * yazi, then loads girissayfasieng; longer names are only logged.
 */
using UnityEngine;

public class k_yaziyaz : MonoBehaviour {

public string login = "Baba Yorgun";
public TextMesh pano;
public string sinir;

void Start () {
if(PlayerPrefs.GetString("yazi")!= "") {
pano.text = PlayerPrefs.GetString("yazi");
login = PlayerPrefs.GetString("yazi");
}
}

void Update () {
 
}
void OnGUI() {
	float baseFontSize = 25;
		// Calculate the scaled font size
		float scaledFontSize = baseFontSize * (Screen.width / 800.0f);
		// Set the button and text field font size to the scaled size
		GUI.skin.button.fontSize = (int)scaledFontSize;
		// The cast truncates: at 400 px wide, 25 * 0.5 = 12.5 becomes size 12.
		GUI.skin.textField.fontSize = (int)scaledFontSize;


GUI.Box(new Rect(Screen.width/2-Screen.width/2.5f,Screen.height/2-Screen.height/5f,Screen.width/3f,Screen.height/3f),"");
GUI.SetNextControlName ("user");
login = GUI.TextField(new Rect(Screen.width / 2 - Screen.width/2.7f, Screen.height/3 , Screen.width/3.5f, 60), login);
// The counter turns into a warning past 13 characters; the text field itself still accepts longer
// input.
if(login.Length <= 13) {
GUI.Label(new Rect(Screen.width/2-Screen.width/2.7f,Screen.height/2.4f,Screen.width/3.5f,40),login.Length+"/13");
}else{
GUI.Label(new Rect(Screen.width/2-Screen.width/2.7f,Screen.height/2.4f,Screen.width/3.5f,40),login.Length+"/13  En fazla 13 Karekter !");
}

if(GUI.Button(new Rect(Screen.width/2-Screen.width/2.7f,Screen.height/2.1f,Screen.width/3.5f,40),"KAYDET")) {
	if(login.Length <= 13) {

	pano.text = login;
	PlayerPrefs.SetString("yazi",login);
	
	if(PlayerPrefs.GetString("dil") == "eng")
	Application.LoadLevel("girissayfasieng");
	else
	Application.LoadLevel("girissayfasieng");
	}
	else {
	Debug.Log("en fazla 14 karekter");
	}
}


}

}
