/*
 * Describes one reel: its object, slot order, spin state and target.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  ReelInfo
{
	public GameObject reel;
	
	public SlotInfo[] slotOrder;
	
	public bool spinning;
	
	[HideInInspector]
	public float targetPosition;
}
