/*
 * Serializable link between a button sprite and the action it stands for, chosen from the nested
 * enum's eleven kinds.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  ButtonInfo
{
	public GameObject sprite;
	
	public ButtonInfo.FunctionType functionType;
	
	[System.Serializable]
	public enum FunctionType 
	{
		Spin,
		DecreaseLines,
		IncreaseLines,
		DecreaseBet,
		IncreaseBet,
		PayTable,
		MaxBet,
		Settings,
		Lobby,
		MegaBet,
		AutoSpin,
	}
}
