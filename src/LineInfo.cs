/*
 * Serializable line: its row on each reel, box position, parent object and colour, plus
 * inspector-hidden fields for win value, win flag, anchor points and line and icon ids.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  LineInfo
{
	public LineNumbersInfo LineNumbers;
	
	[HideInInspector]
	public float winningValue;
	
	[HideInInspector]
	public bool winner;
	
	[HideInInspector]
	public Vector3[] anchorPositions;
	
	public Vector3 lineBoxPosition;
	
	public GameObject lineParent;
	
	[HideInInspector]
	public int[] lineNumbers;
	
	[HideInInspector]
	public int winningIconID;
	
	[HideInInspector]
	public int[] winningIconIDs;
	
	public Color thisColor;
}
