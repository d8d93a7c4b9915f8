/*
 * Serializable pairing of a bonus object with an opacity value hidden from the inspector.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  BonusItemInfo
{
	public GameObject @object;
	
	[HideInInspector]
	public float valueOpacity;
}
