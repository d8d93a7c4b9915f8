/*
 * Serializable slot symbol: a static sprite, optional animation frames and rate, its kind and
 * frequency, and xTwo to xFive values, each capped by its inspector range.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  IconInfo
{
	public string Name;
	
	public Sprite sprite;
	
	public Sprite[] spriteAnimation;
	
	public float animatedFramesPerSecond;
	
	public IconInfo.IconType iconType;
	
	public IconInfo.Frequency frequency;
	
	[Range(0f, 10000f)]
	public float xTwo;
	
	[Range(0f, 200000f)]
	public float xThree;
	
	[Range(0f, 250000f)]
	public float xFour;
	
	[Range(0f, 1000000f)]
	public float xFive;
	
	[System.Serializable]
	public enum Frequency 
	{
		MostCommon,
		Common,
		LessCommon,
		Rare,
	}
	
	[System.Serializable]
	public enum IconType 
	{
		Normal,
		Bonus,
		Scatter,
		Wild,
	}
}
