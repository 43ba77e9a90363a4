/*
 * Reports the accelerator pedal's state in the public field forward: 1 while the pedal is pressed,
 * 0 otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class k_PedalAcelerador : MonoBehaviour
{
	public int forward = 0;
	
	public void Update()
	{
		// forward and the alpha, set back to 0.42, are reset every frame, so forward is 1 only in
		// frames where a press is seen, and the button then dims to 0.35.
		forward = 0;
		int i;
		Touch[] touches;
		int len;
		Color c = guiTexture.color;
		c.a = 0.42f;
		guiTexture.color = c;
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			i = 0;
			touches = Input.touches;
			len = touches.Length;
			while (i < len)
			{
				if (guiTexture.HitTest(touches[i].position))
				{
					Color c1 = guiTexture.color;
					c1.a = 0.35f;
					guiTexture.color = c1;
					forward = 1;
				}
				i++;
			}
		}
		else
		{
			if (Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition))
			{
				Color c2 = guiTexture.color;
				c2.a = 0.35f;
				guiTexture.color = c2;
				forward = 1;
			}
			if (Input.GetKey(KeyCode.W))
			{
				Color c3 = guiTexture.color;
				c3.a = 0.35f;
				guiTexture.color = c3;
				forward = 1;
			}
		}
	}
}
