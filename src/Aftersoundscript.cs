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
		bool flag = true;
		if (optionsscript.soundoff == flag)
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
