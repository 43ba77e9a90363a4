/*
 * Flips a gear lever between forward and reverse when its GUITexture is tapped or clicked,
 * swapping between the two assigned textures and exposing the result in palancaReversa. Touch
 * input toggles when the touch is released, while mouse input toggles on the click itself.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class k_PalancaCambios : MonoBehaviour
{
	public Texture2D texturaReverse = null;
	public GUITexture gTexture = null;
	public Texture2D texturaForward = null;
	/// <summary>
	/// Start sets no texture, so until the first toggle the lever shows whatever gTexture already
	/// holds.
	/// </summary>
	public bool palancaReversa = false;
	
	public void Start()
	{
	}
	
	public void Update()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			int i = 0;
			Touch[] touches = Input.touches;
			int len = touches.Length;
			while (i < len)
			{
				// Toggles on touch release, so one tap flips the lever once; several touches
				// ending on it in one frame each flip it.
				if (gTexture.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Ended)
				{
					if (palancaReversa)
					{
						palancaReversa = false;
						gTexture.texture = texturaForward;
					}
					else
					{
						palancaReversa = true;
						gTexture.texture = texturaReverse;
					}
				}
				i++;
			}
		}
		else if (Input.GetMouseButtonDown(0) && gTexture.HitTest(Input.mousePosition))
		{
			// The mouse toggles once per click, on the press rather than the release.
			if (palancaReversa)
			{
				palancaReversa = false;
				gTexture.texture = texturaForward;
			}
			else
			{
				palancaReversa = true;
				gTexture.texture = texturaReverse;
			}
		}
	}
}
