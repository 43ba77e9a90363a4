/*
 * Shows a level-select button for one level number and starts that level when it is pressed while
 * unlocked. Every frame it re-reads the lock state and star count from the object tagged
 * GameManager. It then swaps in either the numbered button and stars images or a padlock with zero
 * stars. A press stores the scene name in the static k_GameManager.levelToLoad and then opens the
 * "loading" scene, which loads that name.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class k_LoadLevelButton : MonoBehaviour
{
	public int levelToLoad;
	private k_GameManager gameManagerScript = null;
	private GUITexture levelStars = null;
	public bool nivelDesbloqueado = false;
	
	public void Start()
	{
		gameManagerScript = (k_GameManager)GameObject.FindWithTag("GameManager").GetComponent("k_GameManager");
		if (gameManagerScript.EstadoNivel(levelToLoad) == "unlocked")
		{
			nivelDesbloqueado = true;
		}
		else
		{
			nivelDesbloqueado = false;
		}
		// Index 1 skips the first GUITexture found, expected to be this object's own, to reach the
		// stars display.
		levelStars = (GUITexture)gameObject.GetComponentsInChildren(typeof(GUITexture))[1];
		if (nivelDesbloqueado)
		{
			guiTexture.texture = (Texture)Resources.Load("BotonLevel" + levelToLoad);
			// The texture name embeds the star count, so 2 stars loads "Stars_2".
			levelStars.guiTexture.texture = (Texture)Resources.Load("Stars_" + gameManagerScript.EstrellasNivel(levelToLoad));
		}
		else
		{
			guiTexture.texture = (Texture)Resources.Load("BotonLevelCandado");
			levelStars.guiTexture.texture = (Texture)Resources.Load("Stars_0");
		}
	}
	
	public void Update()
	{
		gameManagerScript = (k_GameManager)GameObject.FindWithTag("GameManager").GetComponent("k_GameManager");
		if (gameManagerScript.EstadoNivel(levelToLoad) == "unlocked")
		{
			nivelDesbloqueado = true;
		}
		else
		{
			nivelDesbloqueado = false;
		}
		levelStars = (GUITexture)gameObject.GetComponentsInChildren(typeof(GUITexture))[1];
		if (nivelDesbloqueado)
		{
			guiTexture.texture = (Texture)Resources.Load("BotonLevel" + levelToLoad);
			levelStars.guiTexture.texture = (Texture)Resources.Load("Stars_" + gameManagerScript.EstrellasNivel(levelToLoad));
		}
		else
		{
			guiTexture.texture = (Texture)Resources.Load("BotonLevelCandado");
			levelStars.guiTexture.texture = (Texture)Resources.Load("Stars_0");
		}
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			int i = 0;
			Touch[] touches = Input.touches;
			int len = touches.Length;
			while (i < len)
			{
				// Only a touch in its Began phase counts, so a held finger loads the level once
				// rather than every frame.
				if (guiTexture.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began && nivelDesbloqueado)
				{
					CargarNivel(levelToLoad.ToString());
				}
				i++;
			}
		}
		else if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && nivelDesbloqueado)
		{
			CargarNivel(levelToLoad.ToString());
		}
	}
	
	public virtual void CargarNivel(string levelToLoad)
	{
		// For level 3 this stores "level_3" for the "loading" scene to pick up.
		string levelToLoadName = "level_" + levelToLoad;
		k_GameManager.levelToLoad = levelToLoadName;
		Application.LoadLevel("loading");
	}
}
