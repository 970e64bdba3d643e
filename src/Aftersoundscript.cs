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
			((Component)this).audio.Stop();
		}
		else
		{
			if (!((Component)this).audio.isPlaying)
			{
				((Component)this).audio.Play();
			}
		}
	}
}
