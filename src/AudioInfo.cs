/*
 * Serializable record pairing an audio clip with a name and a 0–100 volume.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  AudioInfo
{
	public string clipName;
	
	[Range(0f, 100f)]
	public float audioVolume;
	
	public AudioClip audioClip;
}
