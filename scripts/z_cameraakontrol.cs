/*
 * In-game pause menu. Update freezes time when a touch begins on the pause texture. OnGUI then
 * covers the screen and offers resume, restart or main menu, and each choice restores normal time
 * and clears the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class z_cameraakontrol : MonoBehaviour
{
    private bool pausemi;
    public GUITexture guitexture_pause;
    public void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.touches[i];
                // Only a touch's first frame counts, so holding a finger does not trigger the
                // pause again.
                if (touch.phase == TouchPhase.Began && guitexture_pause.HitTest(touch.position))
                {
                    pausemi = true;
                    Time.timeScale = 0f;
                }
            }
        }
    }
    public void OnGUI()
    {
        int width = Screen.width;
        int height = Screen.height;
        if (pausemi == true)
        {


            float baseFontSize = 25;
            int scaledFontSize = (int)(baseFontSize * (Screen.width / 800f));
            GUI.skin.button.fontSize = scaledFontSize;
            GUI.Box(new Rect(0f, 0f, width, height), string.Empty);
            // The rows start at height/6, 5/12 and 8/12, each height/6 tall and half the width,
            // centred. At 720 high, that gives tops of 120, 300 and 480.
            if (GUI.Button(new Rect(width / 4, height / 6, width / 2, height / 6), "Resume Game"))
            {
                Time.timeScale = 1f;
                pausemi = false;
            }
            if (GUI.Button(new Rect(width / 4, height / 12 * 5, width / 2, height / 6), "Restart Game"))
            {
                // Stores 2 under "carxx" before reloading, while Main Menu stores 1.
                PlayerPrefs.SetInt("carxx", 2);
                Application.LoadLevel(Application.loadedLevelName);
                Time.timeScale = 1f;
                pausemi = false;
            }
            if (GUI.Button(new Rect(width / 4, height / 12 * 8, width / 2, height / 6), "Main Menu"))
            {
                PlayerPrefs.SetInt("carxx", 1);
                Application.LoadLevel("main_menu");
                Time.timeScale = 1f;
                pausemi = false;
            }
        }
        GUI.backgroundColor = Color.clear;
    }
}
