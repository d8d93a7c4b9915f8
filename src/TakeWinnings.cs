/*
 * Deals the hidden card for the mega bet. When clicked, it pays the current winnings into
 * VegasSlots, re-enables card picks and closes the mega bet screen.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  TakeWinnings : MonoBehaviour
{
	public GameObject cam;
	
	public GameObject megaBetScreen;
	
	[System.NonSerialized]
	public static int randomColorNumber;
	
	[System.NonSerialized]
	public static int randomIxactNumber;
	
	public SpriteRenderer cardFront;
	
	public Sprite[] blacks;
	
	public Sprite[] reds;
	
	public VegasSlots vegasSlots;
	
	public GameObject winSound;
	
	public virtual void CallInStart()
	{
		// Random.Range with ints excludes the upper bound, so both draws are 0 or 1. Color 0 picks
		// from blacks, and each sprite array needs at least two entries.
		randomColorNumber = UnityEngine.Random.Range(0, 2);
		randomIxactNumber = UnityEngine.Random.Range(0, 2);
		if (randomColorNumber == 0)
		{
			cardFront.sprite = blacks[randomIxactNumber];
		}
		else
		{
			cardFront.sprite = reds[randomIxactNumber];
		}
	}
	
	public virtual void Start()
	{
		CallInStart();
	}
	
	public virtual void Update()
	{
		if (ClickJS.isClicked_2D(GetComponent<Collider2D>(), cam.GetComponent<Camera>()))
		{
			winSound.SetActive(true);
			vegasSlots.UpdateText();
			vegasSlots.AddCoins(VegasSlots.winningAmountThis, true);
			MegaBetCard.clickable = true;
			megaBetScreen.SetActive(false);
		}
	}
}
