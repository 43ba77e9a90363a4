/*
 * Main menu drawn with the immediate-mode GUI. Start reads the saved language once and sets the
 * four button captions. OnGUI draws them every frame and, on a click, loads a scene, opens a store
 * page or quits. If the saved key is neither value, the captions are never assigned.
 */
using UnityEngine;

public class z_anasayfa : MonoBehaviour
{
    string oyna;
    string dil;
    string more;
    string cikis;
    string hangidil = "eng";
    // Use this for initialization
    private void Start()
    {
        // Falls back to "eng" when no language has been saved.
        hangidil = PlayerPrefs.GetString("dil", "eng");

        if (hangidil == "eng")
        {
            oyna = "PLAY";
            dil = "DRIFT CAR";
            more = "MORE";
            cikis = "EXIT";
        }
        else if (hangidil == "tr")
        {
            oyna = "OYNA";
            dil = "AYARLAR";
            more = "MARKET";
            cikis = "CIKIS";
        }
    }

    // Update is called once per frame
    private void Update()
    {
    }






    private void OnGUI()
    {
        float baseFontSize = 25;
        // Scales the font against an 800-pixel reference width, so at 1600 wide, 25 becomes 50.
        int scaledFontSize = (int)(baseFontSize * (Screen.width / 800f));
        GUI.skin.button.fontSize = scaledFontSize;
        GUI.backgroundColor = Color.black;




        // All buttons share one column at width/1.6. At 1080 high, the row tops are 216, 415, 610
        // and 800, from play down to exit.
        if (GUI.Button(new Rect(Screen.width / 1.6f, Screen.height / 5f, Screen.height / 1.9f, Screen.height / 8f), oyna))
        {
            if (hangidil == "eng")
            {
                oyna = "LOADING..";
            }
            else if (hangidil == "tr")
            {
                oyna = "YUKLENIYOR..";
            }
            Application.LoadLevel("main_menu");
        }
        if (GUI.Button(new Rect(Screen.width / 1.6f, Screen.height / 2.6f, Screen.height / 1.9f, Screen.height / 8f), dil))
        {
            Application.OpenURL("market://details?id=com.example.driftcargame");
        }

        if (GUI.Button(new Rect(Screen.width / 1.6f, Screen.height / 1.35f, Screen.height / 1.9f, Screen.height / 8f), cikis))
        {
            Application.Quit();
        }
        if (GUI.Button(new Rect(Screen.width / 1.6f, Screen.height / 1.77f, Screen.height / 1.9f, Screen.height / 8f), more))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
        }



    }
}
