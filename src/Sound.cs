/*
 * Sound toggle button backed by a static flag. A 2D click on a clickable instance fires the
 * Animator "Clicked" trigger, and Clicked flips the flag, swaps the sprite and sets the global
 * listener volume to 1 or 0.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  Sound : MonoBehaviour
{
	/// <summary>
	/// The flag is static, so every Sound instance shares one on/off state. It starts enabled.
	/// </summary>
	[System.NonSerialized]
	private static bool soundEnabled = true;
	
	public Sprite soundOff;
	
	public Sprite soundOn;
	
	public bool clickAble;
	
	public virtual void Start()
	{
		// Only clickable instances show the current state when they start.
		if (clickAble)
		{
			if (soundEnabled)
			{
				GetComponent<SpriteRenderer>().sprite = soundOn;
			}
			else
			{
				GetComponent<SpriteRenderer>().sprite = soundOff;
			}
		}
	}
	
	public virtual void Update()
	{
		if (ClickJS.isClicked_2D(GetComponent<Collider2D>(), Camera.main) && clickAble)
		{
			GetComponent<Animator>().SetTrigger("Clicked");
		}
	}
	
	public virtual void Clicked()
	{
        soundEnabled = !soundEnabled;
		if (soundEnabled)
		{
			GetComponent<SpriteRenderer>().sprite = soundOn;
			AudioListener.volume = 1;
		}
		else
		{
			GetComponent<SpriteRenderer>().sprite = soundOff;
			AudioListener.volume = 0;
		}
	}
}
