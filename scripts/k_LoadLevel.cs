/*
 * On start, loads the scene named by the shared k_GameManager.levelToLoad value.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class k_LoadLevel : MonoBehaviour
{
	public string levelToLoad;
	
	public void Start()
	{
		Application.LoadLevel(k_GameManager.levelToLoad);
	}
}
