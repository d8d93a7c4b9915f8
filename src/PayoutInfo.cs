/*
 * Pairs a payout amount with an ID.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  PayoutInfo
{
	public int amount;
	
	public int ID;
}
