/*
 * Makes a GUITexture act as a menu button whose action tipoBotonn picks: start the game, open
 * language settings, open a store page, or go to name entry. It fires on a touch that begins on
 * the texture on mobile, or a left click on it elsewhere. Escape sets karar, and OnGUI then draws
 * an exit prompt in the stored language.
 */
using UnityEngine;

public class k_girissayfasi : MonoBehaviour {

public Transform kamyon;
public Transform menu;
public GUITexture yuklen;
public bool yazial;
public Botonn tipoBotonn; 
public bool karar;

void Update () {
// Android's back button arrives as Escape and opens the exit prompt.
if(Input.GetKeyDown(KeyCode.Escape))
	karar = true;

//If we are on mobile platform
	if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
		// Every touch is tested, and only the Began phase counts, so a held finger fires once.
		for(int i = 0; i < Input.touchCount; i++) {
		//If our button is touched, run its action
			if(guiTexture.HitTest(Input.touches[i].position)) {
				if(Input.touches[i].phase == TouchPhase.Began) {
				    if(tipoBotonn== Botonn.oyna) {
			calis();
			Application.LoadLevel("main_menu");
			}
					  
					  if(tipoBotonn== Botonn.ayar) {
			calis();
			// Settings open in the stored language; any dil other than "eng" goes to dilsectr.
			if(PlayerPrefs.GetString("dil") == "eng")
			Application.LoadLevel("dilseceng");
			else
			Application.LoadLevel("dilsectr");
			}
			
			if(tipoBotonn== Botonn.market) {
				Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
			}
			
			if(tipoBotonn== Botonn.arka) {
			Application.LoadLevel("yaziyaz");
			}
				}
      }
      }
      } else {
        // The desktop path repeats the mobile actions for a left click pressed over the texture.
        if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
				    if(tipoBotonn== Botonn.oyna) {
			calis();
			Application.LoadLevel("main_menu");
			}
					  
					  if(tipoBotonn== Botonn.ayar) {
			calis();
			if(PlayerPrefs.GetString("dil") == "eng")
			Application.LoadLevel("dilseceng");
			else
			Application.LoadLevel("dilsectr");
			}
			
			if(tipoBotonn== Botonn.market) {
				Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
			}
			
			if(tipoBotonn== Botonn.arka) {
			Application.LoadLevel("yaziyaz");
			}

		}
		}
}
/// <summary>
/// Hides the truck and menu and shows the loading texture so it stays visible while the next scene
/// loads.
/// </summary>
public void calis() {
kamyon.active = false;
menu.active = false;
yuklen.active = true;
}
void OnGUI() {
if(karar == true) {

string metin;
string yes;
string no;
if(PlayerPrefs.GetString("dil") == "eng") {
metin = "\nARE YOU SURE YOU WANT TO\n EXIT GAME ?";
yes = "YES";
no = "NO";
}else {
metin = "\nOYUNDAN CIKMAK ISTIYOR MUSUNUZ ?";
yes = "EVET";
no = "HAYIR";
}

			GUI.color=Color.white;
            // The same box is drawn four times, layering its background; only the last carries the
            // message.
            GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/3f,Screen.height/2.3f),"");
		    GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/3f,Screen.height/2.3f),"");
		    GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/3f,Screen.height/2.3f),"");
            GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/3f,Screen.height/2.3f),metin);
			GUI.color=Color.white;
			// Rects are screen fractions, so the prompt scales; on an 800-wide screen each button
			// is about 225 wide.
			if(GUI.Button(new Rect(Screen.width/2- Screen.width/9, Screen.height/2- Screen.height/12, Screen.width/3.55f, Screen.height/7.9f), yes)) {
				Application.Quit();
			}
			if(GUI.Button(new Rect(Screen.width/2- Screen.width/9, Screen.height/2+ Screen.height/17, Screen.width/3.55f, Screen.height/7.9f), no)) {
				karar = false;
			}
		
		}

}

}
