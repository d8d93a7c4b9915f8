/*
 * Lets the player risk the current slot winnings on one face-down card. Every frame it shows the
 * winnings and their double and quadruple. A click on the card, while picks are allowed, flips it
 * and settles VegasSlots.winningAmountThis against the card dealt by TakeWinnings.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class MegaBetCard : MonoBehaviour
{
	public GameObject cam;

	public GameObject card;
	
	public GameObject cardFront;
	
	public int colorNumber;
	
	public int ixactNumber;
	
	public bool onlyColor;
	
	[System.NonSerialized, HideInInspector]
	public static bool clickable = true;
	
	public GameObject winningsText;
	
	public GameObject doubleText;
	
	public GameObject fourXText;
	
	private Text textWin;

	private Text textDouble;

	private Text textFour;

	public virtual void Start()
	{
		textWin = winningsText.GetComponent<Text>();
		textDouble = doubleText.GetComponent<Text>();
		textFour = fourXText.GetComponent<Text>();
	}
	
	public virtual void Update()
	{
		textWin.text = string.Empty + VegasSlots.winningAmountThis;
		textDouble.text = string.Empty + (VegasSlots.winningAmountThis * 2);
		textFour.text = string.Empty + (VegasSlots.winningAmountThis * 4);
        
		// The static clickable flag is shared by all cards, so only one pick counts until
		// TakeWinnings sets it back to true.
		if (clickable && ((ClickJS.isClicked_2D(GetComponent<Collider2D>(), cam.GetComponent<Camera>()))))
		{
			card.GetComponent<Animator>().SetTrigger("Rotate");
			clickable = false;
			// A color-only card doubles the winnings on a color match. An exact card needs both
			// color and number to match to pay four times, so 50 becomes 200. Any miss sets the
			// winnings to 0.
			if (TakeWinnings.randomColorNumber == colorNumber)
			{
				if (onlyColor)
				{
					VegasSlots.winningAmountThis = (VegasSlots.winningAmountThis * 2);
				}
				else
				{
					if (TakeWinnings.randomIxactNumber == ixactNumber)
					{
						VegasSlots.winningAmountThis = (VegasSlots.winningAmountThis * 4);
					}
					else
					{
						VegasSlots.winningAmountThis = 0;
					}
				}
			}
			else
			{
				VegasSlots.winningAmountThis = 0;
			}
		}
	}
}
