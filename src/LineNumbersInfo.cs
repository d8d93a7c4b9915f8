/*
 * Serializable choice of Top, Middle or Bottom for each of five reels, giving the row that a line
 * passes through.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  LineNumbersInfo
{
	public LineNumbersInfo.slot firstReel;
	
	public LineNumbersInfo.slot secondReel;
	
	public LineNumbersInfo.slot thirdReel;
	
	public LineNumbersInfo.slot forthReel;
	
	public LineNumbersInfo.slot fifthReel;
	
	[System.Serializable]
	public enum slot 
	{
		Top,
		Middle,
		Bottom,
	}
}
