/*
 * Holds one level entry's icon, scene name, unlock level and lock state.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  LevelInfo
{
	public Texture Icon;
	
	public string sceneName;
	
	public int levelToUnlock;
	
	[HideInInspector]
	public bool Locked;
}
