/*
 * Serializable bundle of bonus-screen objects, a camera, bonus item entries, winning amounts and
 * sprites to fade, all set in the inspector.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  BonusInfo
{
	public GameObject bonusText;
	
	public GameObject bonusBackground;
	
	public GameObject bonusInfoParent;
	
	public TextMesh bonusAmountText;
	
	public Camera bonusCamera;
	
	public BonusItemInfo[] bonusItemInfo;
	
	public int[] winningAmounts;
	
	public SpriteRenderer[] fadeObjects;
}
