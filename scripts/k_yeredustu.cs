/*
 * Ends the level when this object hits an object named Terrain while k_LevelManager.gameEnded is
 * false, with the message in the stored language.
 */
using UnityEngine;

public class k_yeredustu : MonoBehaviour {

public AudioClip CrashSound;
public k_LevelManager levelManager;

void Start () {

}

void Update () {

}


//Kamyondan dusunce
void OnCollisionEnter(Collision collision) { 
	if(collision.collider.name == "Terrain" && !k_LevelManager.gameEnded) {
	if(PlayerPrefs.GetString("dil") == "eng")
			levelManager.GameOver("Oh no, you have crashed !!");
			else
			levelManager.GameOver("Yuk Kamyondan Dustu !!");
	}	
}

}
