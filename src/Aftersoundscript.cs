/*
 * Keeps this object's audio playing each frame unless the shared optionsscript.soundoff flag is
 * set.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Aftersoundscript : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (optionsscript.soundoff)
		{
			audio.Stop();
		}
		else
		{
			if (!audio.isPlaying)
			{
				audio.Play();
			}
		}
	}
}
