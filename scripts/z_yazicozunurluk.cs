/*
 * Each frame scales this object's GUIText font from 22 at 800 pixels wide, and places
 * "ResultLabel" at viewport 0.5, about 0.70.
 */
using UnityEngine;

public class z_yazicozunurluk : MonoBehaviour
{

    public z_yazicozunurluk()
    {
    }
    void Update()
    {
        float baseFontSize = 22;
        int scaledFontSize = (int)(baseFontSize * (Screen.width / 800f));
        guiText.fontSize = scaledFontSize;

        if (this.guiText.name == "ResultLabel")
        {
            transform.position = new Vector3(Screen.width / 2f / Screen.width, Screen.height / 1.43f / Screen.height, 0);
        }


    }
}
