/*
 * Describes one reel symbol: ID, sprite, size and animation state flags.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  SlotInfo
{
	public int ID;
	
	public GameObject sprite;
	
	public Vector2 size;
	
	public bool canAnimate;
	
	public bool animating;
	
	public bool collided;
}
