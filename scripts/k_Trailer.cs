/*
 * Plays CrashSound and ends the level when the trailer hits anything not named Ground or Acoplado,
 * while k_LevelManager.gameEnded is false.
 */
using UnityEngine;

public class k_Trailer : MonoBehaviour {

private k_LevelManager levelManager;
public AudioClip CrashSound;

void Start () {
	levelManager = GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(k_LevelManager)) as k_LevelManager;
}

//When the trailer hits something
void OnCollisionEnter(Collision collision) { 
	if(collision.collider.name != "Ground" && collision.collider.name != "Acoplado" && !k_LevelManager.gameEnded) {
	audio.PlayOneShot(CrashSound);
		levelManager.GameOver("Oh no, you have crashed!");
	}
}

}
