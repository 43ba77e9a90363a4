using UnityEngine;

public class fps : MonoBehaviour {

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
    // Because deltaTime is scaled by timeScale, this adds the real frames per second, e.g. 50 for
    // a 0.02 s frame.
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
