using UnityEngine;

public class k_digersayfa : MonoBehaviour {

public int levelToLoad;
private k_GameManager gameManagerScript;
private GUITexture levelStars;
public string hangisi;
public bool nivelDesbloqueado;



void Start () {
}


void Update () {

//If we are on mobile platform
	if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
		for(int i = 0; i < Input.touchCount; i++) {
		//If our level image is touched, load the level
			if(guiTexture.HitTest(Input.touches[i].position)) {
				// Only a touch's first frame counts, so a held finger loads the level once.
				if(Input.touches[i].phase == TouchPhase.Began) {
					Application.LoadLevel(hangisi);
				}
			}
		}
	}else {
		// Desktop and editor use a left click on the same texture.
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			Application.LoadLevel(hangisi);
		}
	}
}

}
