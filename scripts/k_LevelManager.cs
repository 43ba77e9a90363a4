using UnityEngine;

public class k_LevelManager : MonoBehaviour {

// Set by the first GameOver of a level, so later crashes in it trigger nothing.
public static bool gameEnded;

void Start () {
	// A restart reloads the level but keeps statics, so each level starts again here.
	gameEnded = false;
}

// Ends the level and shows the message on the level's result label.
public void GameOver(string mesaj) {
	gameEnded = true;
	GameObject.Find("ResultLabel").guiText.text = mesaj;
}

}
