/*
 * Holds a number and a flag for whether to show it.
 */
using UnityEngine;

[System.Serializable]
public class BonusObjectValue : MonoBehaviour
{
	public float Value;
	public bool displayValue;
}
