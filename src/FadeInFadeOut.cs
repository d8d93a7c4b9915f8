/*
 * Pulses the alpha of this object's ParticleSystem start colour, fading toward end and then back
 * toward start in a repeating two-phase cycle. Each phase runs about 34 frames, with no frame-time
 * scaling.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  FadeInFadeOut : MonoBehaviour
{
	private float increment;
	
	private bool increasing;
	
	private ParticleSystem glow;

    private float start;

    private float end;
	
	public FadeInFadeOut()
	{
		increasing = true;
		           start = 1f;

	}
	
	public virtual void Start()
	{
		// If no ParticleSystem is present, glow stays null and Update does nothing.
		glow = gameObject.GetComponent<ParticleSystem>();
	}
	
	public virtual void Update()
	{
		if (glow)
		{
			// t rises by 0.03 per frame. The lerp starts from the current alpha, so it eases in,
			// and once t reaches 1.02 it is clamped to 1 and the alpha lands exactly on end.
			if (increment < 1 && increasing)
			{
				increment += 0.03f;
				glow.startColor = new Vector4(
					glow.startColor.r, 
					glow.startColor.g, 
					glow.startColor.b, 
					Mathf.Lerp(glow.startColor.a, end, increment)
				);
			}
			else
			{
				if (increasing)
				{
					// Resetting t here starts the return fade from zero.
					increment = 0;
					increasing = false;
				}
				if (increment < 1)
				{
					increment += 0.03f;
					glow.startColor = new Vector4(
						glow.startColor.r, 
						glow.startColor.g, 
						glow.startColor.b, 
						Mathf.Lerp(glow.startColor.a, start, increment)
					);
				}
				else
				{
					// After the return phase, both values reset so the cycle repeats.
					increasing = true;
					increment = 0;
				}
			}
		}
	}
}
