/*
 * Serializable link between a text mesh and the value it shows: line count, bet, total bet or
 * total win.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  DisplayInfo
{
	public TextMesh textObject;
	
	public DisplayInfo.FunctionType functionType;
	
	[System.Serializable]
	public enum FunctionType 
	{
		LineCount,
		BetAmount,
		TotalBet,
		TotalWin,
	}
}
