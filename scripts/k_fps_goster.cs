using UnityEngine;

public class k_fps_goster : MonoBehaviour {

public float updateInterval = 0.5f;

private float accum;   // FPS accumulated over the interval
private int frames;    // Frames drawn over the interval
private float timeleft;    // Left time for current interval

void Start()
{
    if( !guiText )
    {
        print ("FramesPerSecond needs a GUIText component!");
        enabled = false;
        return;
    }
    timeleft = updateInterval;
}

void Update()
{
    timeleft -= Time.deltaTime;
    // Time.deltaTime is scaled by timeScale, so this ratio gives the real frame rate, e.g. a 0.02
    // s frame adds 50.
    accum += Time.timeScale/Time.deltaTime;
    ++frames;

    // Interval ended - update GUI text and start new interval
    if( timeleft <= 0.0f )
    {
        // display two fractional digits (f2 format)
        guiText.text = "" + (accum/frames).ToString("f2");
        timeleft = updateInterval;
        accum = 0.0f;
        frames = 0;
    }
}

}
