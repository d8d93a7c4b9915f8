/*
 * A serializable enum with two values, fromLeft and fromRight.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum PayoutOrder
{
	fromLeft,
	fromRight,
}
