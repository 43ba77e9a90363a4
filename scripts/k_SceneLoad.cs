/*
 * Waits `time` whole seconds after the scene starts, then loads the scene named by sceneName.
 */
using System.Collections;
using UnityEngine;

public class k_SceneLoad : MonoBehaviour {
 public string sceneName;
 public int time;

 void Start() {
 StartCoroutine(LoadScene(sceneName, time));
 }

 public IEnumerator LoadScene(string sceneName, int time) {
 yield return new WaitForSeconds(time);
 Application.LoadLevel(sceneName);
 }
}
