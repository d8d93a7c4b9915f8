using UnityEngine;

[System.Serializable]
public class AnimationController : MonoBehaviour
{
	public GameObject otherCard;
	public SpriteRenderer[] placed;

	public GameObject megaBetScreen;

	public TakeWinnings takeWinnings;
	public VegasSlots vegasSlots;

	public GameObject loseSound;
	public GameObject winSound;



	public virtual void  Start (){
	
	
	}
	
	public virtual void  Update (){
	
	}

	public virtual void  EnableCard (){
		otherCard.SetActive(true);
		gameObject.SetActive(false);
	}


	public virtual void  CardDone (){
		//activate back the click
		MegaBetCard.clickable=true;
		
		otherCard.SetActive(true);
		gameObject.SetActive(false);
		
		//shift the card history and put the current card first
		placed[3].sprite=placed[2].sprite;
		placed[2].sprite=placed[1].sprite;
		placed[1].sprite=placed[0].sprite;
		placed[0].sprite=gameObject.GetComponent<SpriteRenderer>().sprite;
		
		
		//if lost
		if(VegasSlots.winningAmountThis == 0)
		{
			loseSound.SetActive(true);
			// Only a loss closes the mega bet screen.
			vegasSlots.UpdateText();
			megaBetScreen.SetActive(false);
			
		}
		else // we won
		{
			winSound.SetActive(true);
		}
		//hide a new card, won or lost
		takeWinnings.CallInStart();
	}
}
