/*
 * Serializable shared line-drawing settings together with the array of individual lines.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  LinesInfo
{
	public Texture lineBlock;
	
	public Vector2 lineBoxSize;
	
	public float lineNumberSize;
	
	public Shader lineShader;
	
	public float lineWidth;
	
	public LineInfo[] lineInfo;
}
