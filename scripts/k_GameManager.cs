using UnityEngine;

public class k_GameManager : MonoBehaviour {

// Scene name stored by the level button for the loading scene, e.g. "level_3".
public static string levelToLoad;

// "unlocked" or "locked", as saved; with nothing saved only level 1 is unlocked.
public string EstadoNivel(int nivel) {
	return PlayerPrefs.GetString("EstadoNivel" + nivel, nivel == 1 ? "unlocked" : "locked");
}

// Stars saved for the level, 0 when none.
public int EstrellasNivel(int nivel) {
	return PlayerPrefs.GetInt("EstrellasNivel" + nivel);
}

}
