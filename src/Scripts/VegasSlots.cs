using UnityEngine;
using System.Collections;
using System;
[ExecuteInEditMode()]
[System.Serializable]
public class VegasSlots : MonoBehaviour {
public int[] winAmount;
public GameObject[] winner;
public GameObject inApp;
public GameObject[] particle;
public AudioSource buttonSound;
public int[] indexes;
public ParticleSystem gemsShower;
private int tryCount = 0;
public ParticleSystem coinShower;
public GameObject particleBonus;
public AudioSource specialAudio;
/// <summary>
/// Static, so every instance shares one value.
/// </summary>
public static int winningAmountThis = 0;
private float autoSpinTimer = 0;
private bool autoSpinActive = false;
public GameObject megaBet;
public GameObject megaBetScreen;
public GameObject scatterObject;
public TextMesh scatterCountObject;
public PayoutOrder payoutOrder;
[Range(3,100)]
public int iconsPerReel;
[Range(0,20)]
public int iconsPerReelDifference = 0;
[Range(0,5)]
public float iconSize;
[Range(50,200)]
public float spinSpeed;
[Range(0,5)]
public int reboundAmount;
[Range(0,50)]
public int reboundSpeed;
[Range(0,20)]
public int scatterSize = 0;
[Range(0,10)]
public int maxBet;
public int[] betAmounts;
public IconInfo[] iconInfo;
public AudioInfo[] audioInfo;
public LinesInfo linesInfo;
public ButtonInfo[] buttonInfo;
public DisplayInfo[] displayInfo;
public BonusInfo bonusInfo;
[HideInInspector]  public ReelInfo[] reelInfo; //Store reel information
[HideInInspector]  public GameObject lines;
private UserData userData;
[HideInInspector] public int tempBonusState;
private bool inBonusGame = false;
private bool iconsSet = false; //Are the icons set?
private int prevIconCount = 0; //Previous spinner icon amount
[HideInInspector] public int tempScatter = 0;
private int scattersLeft;
private int bonusWinnings;
[HideInInspector]  public bool spinning; //Is the spinner spinning?
private int lineCount; //Amount of lines currently selected
private int[] prevFaceIcons; //Store the initial face icons on each reel (before changing them when the reels are spinning)
/// <summary>
/// Index is reel*3 + row, with row 0 the top visible slot. For example, reel 2, middle row is index
/// 7. lineNumbers uses the same index scheme.
/// </summary>
private int[] faceIcons; //Store the face icons on each reel
private int[] faceSprites; //Store the face icons on each reel
/// <summary>
/// 15 = 5 reels × 3 rows, indexed like faceIcons.
/// </summary>
private Vector3[] linePositions = new Vector3[15]; //Line positions for each lines
private float curSpinSpeed;
private bool displayWinningEffects = false;
private float scatterTimer;
private bool scatterSpinning = false;
private float effectsTimer = 0;
private int totalPayout = 0;
private bool generatingLine = false;
public GameObject payTable;
private float targetPos = 0;
private int currentBet = 0;
private int multiple;
private float fadeValue = 1;
private int picks = 0;
private bool touching = false;
 void Awake() 
 {
	//Store maxBet.
	maxBet = betAmounts.Length - 1;
	//Try to find player.
	if(GameObject.FindWithTag("Player")) userData = GameObject.FindWithTag("Player").GetComponent<UserData>();
	//ScatterDisabled.
	scatterObject.SetActive(false);
	//Hide BonusInfo.
	bonusInfo.bonusInfoParent.SetActive(false);
	//Coin shower.
	coinShower.enableEmission = false;
	// Runs while iconsSet is false, so every slot gets a random icon instead of copying previous
	// face icons.
	GenerateNewReels(); //Generate spinner icons
	//Reposition all spinners depending on the amount of icons per reel
	for(int i = 0; i < reelInfo.Length; i++)
	{
		// Starts each reel at its resting height. GenerateLineInfo reads sprite positions from
		// this layout, so this must come before it.
		RepositionReel(i,reelInfo[i].targetPosition);
	}
	GenerateLineInfo(); //Generate line information
	//Save appropriate variables.
	lineCount = linesInfo.lineInfo.Length;
	UpdateText();
	// From here on, regenerating reels copies the shown face icons into the bottom three slots.
	iconsSet = true;
	fadeValue = 1;
 }
 void Update() 
 {
	 // With ExecuteInEditMode this also runs in the editor, so editing iconsPerReel rebuilds the
	 // reels. Only iconsPerReel is watched.
	 if(prevIconCount != iconsPerReel) GenerateNewReels(); //Check for the amound of icons per reel for updates
	 // CreateLine only sets the flag; the template line is built on the next Update.
	 if(generatingLine) { GenerateNewLine(); } //Generate lines
	if(autoSpinActive && !spinning)
	{
		autoSpinTimer += Time.deltaTime;
		// Autospin fires 1.5 s after the reels have stopped.
		if(autoSpinTimer >= 1.5f)
		{
			SendMessage("Spin", betAmounts[currentBet]);
			megaBet.SetActive(false);
			autoSpinTimer = 0;
		}
	}
	if(Input.GetMouseButtonDown (0)) 
	{ 
		if(!inBonusGame) Click(Input.mousePosition);
		if(inBonusGame&&picks>0) ClickBonus(Input.mousePosition);
	}
	// Skipped when a mouse click arrived this frame, so one press is not handled twice.
	if(Input.touchCount > 0&&!touching&&!Input.GetMouseButtonDown(0)) if(Input.GetTouch(0).phase == TouchPhase.Began&&!touching) { touching = true; if(!inBonusGame) Click(Input.GetTouch(0).position); if(inBonusGame&&picks>0) ClickBonus(Input.GetTouch(0).position); }
	if(Input.touchCount == 3 || Input.touchCount == 4) { if(touching) touching = false; }
		foreach(var g in bonusInfo.fadeObjects)
	{
		if(g.color.a != fadeValue)
		{
			var tempColor = g.color;
			// Alpha moves at most 1 per second, so a full fade takes one second.
			tempColor.a = Mathf.MoveTowards(g.color.a, fadeValue, Time.deltaTime);
			g.color = tempColor;
		}
	} //Fade objects when not in bonus.
	if(inBonusGame) 
	{ 
		// Music volume follows 1 - fadeValue and rises as the slot objects fade out. This only
		// runs during the bonus.
		if(bonusInfo.bonusBackground.GetComponent<AudioSource>().volume != (1-fadeValue)) bonusInfo.bonusBackground.GetComponent<AudioSource>().volume = Mathf.MoveTowards(bonusInfo.bonusBackground.GetComponent<AudioSource>().volume, 1-fadeValue, Time.deltaTime);  
	} //Fade out BG music.
	 if(spinning) // Spin the spinners when spinning
	 {
		 	// Speed eases up from 0, since StopReel resets curSpinSpeed.
		 	curSpinSpeed = Mathf.Lerp(curSpinSpeed, spinSpeed, Time.deltaTime);
		 	for(int i = 0; i < 5; i++)
		 	{
				// Reels overshoot to targetPosition - reboundAmount; the loop at the end of Update
				// lifts them back. A longer reel (iconsPerReelDifference) travels further at the
				// same speed, so the reels stop left to right.
				if(reelInfo[i].spinning)reelInfo[i].reel.transform.position = new Vector3(reelInfo[i].reel.transform.position.x, Mathf.MoveTowards(reelInfo[i].reel.transform.position.y, reelInfo[i].targetPosition - reboundAmount, curSpinSpeed * Time.deltaTime), reelInfo[i].reel.transform.position.z);
		 	}
		 	for(int i = 0; i < 5; i++)
		 	{
		 		// MoveTowards returns the target exactly once it is within one step, so this float
		 		// equality is met. StopReel(4) settles the spin, so reel 4 must stop last. With
		 		// equal lengths it is checked last here; with a positive difference it has the
		 		// farthest to go.
		 		if(reelInfo[i].reel.transform.position.y == reelInfo[i].targetPosition - reboundAmount && reelInfo[i].spinning) StopReel(i); //Set the spinners at the right height
		 	}
	 }
	 if(displayWinningEffects)
	{
		// The coin shower runs only while fluxCoins differs from coins.
		if(userData.fluxCoins != userData.coins&&coinShower.enableEmission==false) coinShower.enableEmission = true;
		if(userData.fluxCoins == userData.coins && coinShower.enableEmission == true) coinShower.enableEmission = false;
		effectsTimer += Time.deltaTime;
		foreach(LineInfo i in linesInfo.lineInfo)
		{
			if(i.winner)
			{
				// Winning lines blink: shown for 0–0.75 s, hidden for 0.75–1 s, then the timer
				// wraps.
				if(effectsTimer < 0.75f && !i.lineParent.activeSelf) i.lineParent.SetActive(true);
				if(effectsTimer > 0.75f)
				{
					if(i.lineParent.activeSelf == true) i.lineParent.SetActive(false);
					if(effectsTimer >= 1f) effectsTimer = 0;
				}
			}
		}
	}
	if(scattersLeft>0) 
	{
		if(scatterCountObject.text != scattersLeft.ToString()) scatterCountObject.text = scattersLeft.ToString();
		// Free spins wait while a bonus game is pending or running.
		if(!inBonusGame&&tempBonusState == 0) EngageScatters(); 
	}
	for(var i = 0; i < reelInfo.Length; i++)
	{
		if(!reelInfo[i].spinning)
		{
			// Lerp approaches targetPosition from below without passing it.
			if(reelInfo[i].reel.transform.position.y < reelInfo[i].targetPosition)
			{
 				reelInfo[i].reel.transform.position = new Vector3(reelInfo[i].reel.transform.position.x, Mathf.Lerp(reelInfo[i].reel.transform.position.y, reelInfo[i].targetPosition, reboundSpeed * Time.deltaTime), reelInfo[i].reel.transform.position.z);

			}
		}
	}
 } 
/// <summary>
/// Plays the frames of the icon in slot s of reel r once, then restores frame 0 and clears
/// canAnimate.
/// </summary>
public IEnumerator CheckForAnimatedIcons(int r, int s)
{
	SlotInfo info = reelInfo[r].slotOrder[s];
	if(info.canAnimate)
	{
		// indexes maps particle j to a slot index.
		for(int j = 0; j < indexes.Length; j++) if(indexes[j] == s) particle[j].SetActive(true);
		if(iconInfo[info.ID].spriteAnimation.Length > 0)
		{
			for(int i = 0; i < iconInfo[info.ID].spriteAnimation.Length; i++) 
			{
				if(iconInfo[info.ID].spriteAnimation[i] != null)
				{
					if(info.sprite) info.sprite.GetComponent<SpriteRenderer>().sprite = iconInfo[info.ID].spriteAnimation[i];
				}
				// While the reels spin, frames advance without waiting and the final reset is
				// skipped.
				if(!spinning)
				{
					// animatedFramesPerSecond is used as the wait in seconds between frames.
					yield return new WaitForSeconds(iconInfo[info.ID].animatedFramesPerSecond);
					if(!spinning && i == iconInfo[info.ID].spriteAnimation.Length-1)
					{
						info.sprite.GetComponent<SpriteRenderer>().sprite = iconInfo[info.ID].spriteAnimation[0];
						info.canAnimate = false;
					}
				}
			}
		}
	}
}
 public void UpdateText() //Update all text objects (eg amount of lines your betting on)
 {
	 // The method name is built from the enum, so each DisplayInfo.FunctionType value needs a
	 // matching Update<value>(TextMesh) method on this object.
	 foreach(DisplayInfo i in displayInfo) SendMessage("Update"+i.functionType.ToString(), i.textObject);
 }
 void UpdateLineCount(TextMesh text) { text.text = lineCount.ToString(); } //Update text object with amount of lines  aviable
 void UpdateBetAmount(TextMesh text) { text.text = betAmounts[currentBet].ToString(); }
 void Lobby() { Application.LoadLevel("0. Lobby"); }
 void PayTable() { payTable.SetActive(true); }
 void UpdateTotalWin(TextMesh text) //Update text object with total payout
 { 
	 // A zero win hides the text.
	 if(winningAmountThis == 0) 
	 { 
		 text.gameObject.SetActive(false);
		text.text = string.Empty;
	 }
	 else
	 {
		  text.gameObject.SetActive(true);
		text.text = winningAmountThis.ToString();
	 }
 }
 void UpdateTotalBet(TextMesh text) //Update text object with total bet
 { 
	 text.text = betAmounts[currentBet].ToString(); 
 }
 /// <summary>
 /// PayTable, Lobby and Settings buttons are never grayed.
 /// </summary>
 void DarkenButtons() { foreach(ButtonInfo i in buttonInfo) { if(i.functionType != ButtonInfo.FunctionType.PayTable && i.functionType != ButtonInfo.FunctionType.Lobby && i.functionType != ButtonInfo.FunctionType.Settings && i.sprite != null && i.sprite.GetComponent<SpriteRenderer>().material.color != Color.gray) i.sprite.GetComponent<SpriteRenderer>().material.color = Color.gray; } } //Turn sprites gray, visually representing disabled buttons
 void LightenButtons() { foreach(ButtonInfo i in buttonInfo) if(i.sprite != null && i.sprite.GetComponent<SpriteRenderer>().material.color != Color.white) i.sprite.GetComponent<SpriteRenderer>().material.color = Color.white; } //Turn sprites white, visually representing enabled buttons
 void Click(Vector3 position) //Mouse or touch click function
 {
	 Ray ray = GetComponent<Camera>().ScreenPointToRay(position);
	 RaycastHit hit = new RaycastHit();
	 // Clicks are ignored while spinning or while any overlay is shown. The ray reaches 100 units.
	 if(!megaBetScreen.activeInHierarchy&&!spinning && !payTable.activeInHierarchy && !inApp.activeInHierarchy && Physics.Raycast(ray, out hit, 100) ) //Raycast the origin of the mouse or touch position
	 {
		 buttonSound.Play();
		 foreach(ButtonInfo i in buttonInfo) //Go through button information
		{
			if(i.sprite != null && hit.transform == i.sprite.transform) //Do we hit a sprite in the button information? Then call the button's function
			{
				if(i.functionType == ButtonInfo.FunctionType.AutoSpin)
				{
					{
						// Spins at once only when switching autospin on; Update continues the
						// spins.
						if(!autoSpinActive)SendMessage("Spin", betAmounts[currentBet]);
						autoSpinActive=!autoSpinActive;
					}
				}
				else
				{
					// Any other button stops autospin.
					autoSpinActive = false;
					// Spin is blocked while free spins remain. Other buttons are called by name,
					// so each enum value must match a parameterless method here.
					if(i.functionType == ButtonInfo.FunctionType.Spin) { if(scattersLeft == 0) {   megaBet.SetActive(false); SendMessage(i.functionType.ToString(), betAmounts[currentBet]);} } else Invoke(i.functionType.ToString(),0); //Otherwise call the functions without pramaters
				}
			}
		}
	 }
 }
 void MegaBet()
 {
	megaBetScreen.SetActive(true);
	megaBet.SetActive(false);
	// Takes the last win (winningAmountThis) back from the player.
	RemoveCoins();
 }
 void ClickBonus(Vector3 position) //Mouse or touch click function
 {
	 Ray ray = bonusInfo.bonusCamera.ScreenPointToRay(position);
	 RaycastHit hit = new RaycastHit();
	 if (Physics.Raycast(ray, out hit, 100)) //Raycast the origin of the mouse or touch position
	 {
		 if(hit.transform.tag == "Item")
		 {
			 if(audioInfo.Length > 6 && audioInfo[6].audioClip)
			 {
				 bonusInfo.bonusCamera.GetComponent<AudioSource>().volume = audioInfo[6].audioVolume;
				 bonusInfo.bonusCamera.GetComponent<AudioSource>().PlayOneShot(audioInfo[6].audioClip);
			 }
			bonusWinnings += (int)hit.collider.GetComponent<BonusObjectValue>().Value;
			hit.collider.GetComponent<BonusObjectValue>().displayValue = true;
			hit.collider.GetComponent<SpriteRenderer>().enabled = false;
			// Disabling the collider stops the same item being picked twice.
			hit.collider.enabled = false;
			picks--;
			bonusInfo.bonusAmountText.text = picks.ToString();
			StartCoroutine(CheckPicks());
		 }
	 }
 }
 public void GenerateNewReels() //Check certain things for changes
 {
	 // Order matters. Old face icons are stored before the strips are rebuilt, because
	 // UpdateIconsPerReel copies them into slots 0–2. PopulateFaceIcons then reads the new top
	 // slots.
	 StorePreviousFaceIcons();
	 RemovePreviousReels();
	 UpdateAmountOfReels();
	 UpdateIconsPerReel(); //Update sprites, amount of sprites and other variables on the spinner
	 PopulateFaceIcons(); //Update face icons
 }
 void MaxBet() //The slot controller call for maximum bet
 {
 	if(spinning || inBonusGame || scatterSpinning) return;
 	int amount = GetLargestBet();
 	// 1000 is GetLargestBet's result when no bet is affordable.
 	if(amount == 1000) return;
 	lineCount = linesInfo.lineInfo.Length;
 	currentBet = amount;
 	Spin(betAmounts[currentBet]);
 }
 int GetLargestBet()
 {
 	int total = betAmounts.Length-1;
 	for(total = betAmounts.Length-1; total >= 0; total--)
	 {
	 	if(userData.coins >= betAmounts[total])
	 	{
	 		return total;
	 	}
	 }
	 // Returned when even betAmounts[0] exceeds the player's coins.
	 return 1000;
 }
 void Spin(int Deduction) //The slot controller call for a spin
 {
	 // Cleared even if the spin is refused below.
	 foreach(GameObject i in particle) i.SetActive(false);
	 foreach(GameObject i in winner) i.SetActive(false);
	 if(!spinning && !inBonusGame && !scatterSpinning && userData && !inApp.activeInHierarchy ) //Do the following if not spinning and have enough credits
	 {
	 	// A free spin passes 0 here, so it always passes this check.
	 	if(Deduction <= userData.coins) {
			gemsShower.Play();
		 	effectsTimer = 0;
		 	totalPayout = 0;
		 	displayWinningEffects = false;
		 	coinShower.enableEmission = false;
			DarkenButtons(); 
			winningAmountThis = 0;
		 	UpdateText();
		 	if(audioInfo.Length > 0 && audioInfo[0].audioClip)
		 	{
		 		GetComponent<AudioSource>().volume = audioInfo[0].audioVolume;
		 		GetComponent<AudioSource>().PlayOneShot(audioInfo[0].audioClip);
		 	}
		 	userData.RemoveCoins(Deduction, false, betAmounts[currentBet]);
		 	// Integer division: a bet of 25 gives 2 experience. Free spins also grant experience
		 	// from the current bet.
		 	userData.AddExperience(betAmounts[currentBet]/10);
		 	// The outcome is decided here, before any reel moves; the reels only animate to it.
		 	GenerateNewReels();
		 	CalculatePayout();
		 	spinning = true; //Start spinning
		 	for(int i = 0; i < 5; i++) 
			{
				reelInfo[i].spinning = true;
				reelInfo[i].reel.GetComponent<AudioSource>().volume = audioInfo[1].audioVolume;
				reelInfo[i].reel.GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;
				// spatialBlend 0 plays the reel sound as 2D.
				reelInfo[i].reel.GetComponent<AudioSource>().spatialBlend = 0;
			}
	 	}
	 	else inApp.SetActive(true);
	 }
 }
 public void StorePreviousFaceIcons() //Preserve previous face icons
 {
	 // Before the first generation there are no face icons, so the array is only sized.
	 System.Array.Resize<int>(ref prevFaceIcons, reelInfo.Length*3);
	 if(iconsSet)
	 {
		 prevFaceIcons = faceIcons;
	 }
 }
 public void PopulateFaceIcons() //Write ID's that the player sees on the spinner after it has spin from the previous face icons
 {
	 // The face rows are the top three slots: n-1 top, n-2 middle, n-3 bottom, where n =
	 // iconsPerReel + reel*iconsPerReelDifference. faceSprites keeps those slot indices.
	 System.Array.Resize<int>(ref faceIcons, reelInfo.Length*3);
	 System.Array.Resize<int>(ref faceSprites, reelInfo.Length*3);
	 for(int i = 0; i < reelInfo.Length; i++)
	 {
		 int mult = i * iconsPerReelDifference;
		 // Example: iconsPerReel 20, difference 2, reel 3 gives n = 26, so slots 25, 24 and 23.
		 faceIcons[i*3] = reelInfo[i].slotOrder[iconsPerReel+mult-1].ID;
		 faceSprites[i*3] = iconsPerReel+mult-1;
		 faceIcons[i*3+1] = reelInfo[i].slotOrder[iconsPerReel+mult-2].ID;
		 faceSprites[i*3+1] = iconsPerReel+mult-2;
		 faceIcons[i*3+2] = reelInfo[i].slotOrder[iconsPerReel+mult-3].ID;
		 faceSprites[i*3+2] = iconsPerReel+mult-3;
	 }
 }
 public void CalculatePayout() //Calculate how much the player has won
 {
	tempBonusState = 0;
	foreach(LineInfo i in linesInfo.lineInfo) { i.lineParent.SetActive(false); i.winningValue = 0; i.winner = false; };
	int scattersCount = 0;
	for(int i = 0; i < faceIcons.Length; i++) 
	{
		if(iconInfo[faceIcons[i]].iconType == IconInfo.IconType.Scatter) scattersCount++;
		if(i == faceIcons.Length-1)
		{
			if(scattersCount >= 3) 
			{
				
				// Scatters count over all 15 cells, not per line. Free spins = n*(n-2): 3 gives 3,
				// 4 gives 8, 5 gives 15.
				tempScatter = scattersCount*(scattersCount-2);
			}
		}
	}
	// Only the first lineCount lines are evaluated.
	for(int i = 0; i < lineCount; i++) //Check how many lines the player has bet on
	{
		int bonusIconsInLine = 0;
		for(int j = 0; j < 5; j++) //Check all reels
		{
			if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Bonus) bonusIconsInLine++;
			// Three or more bonus icons anywhere on a bet line start the bonus; they need not be
			// consecutive. The last qualifying line sets the pick count.
			if(j == 4 && bonusIconsInLine >= 3) { tempBonusState = bonusIconsInLine; linesInfo.lineInfo[i].winner = true;}
		}
		PayoutInfo tempInfo = new PayoutInfo(); //Create a local struct with identifying icon and consecutive amount information
		if(payoutOrder == PayoutOrder.fromLeft)
		{
			// Leading wilds take the first Normal icon after them. If all five are wild, or a
			// bonus or scatter comes first, the symbol is the wild itself. Example: W W A gives A.
			if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[0]]].iconType != IconInfo.IconType.Wild) tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[0]]; //Detect what is the first reel, making sure its not a wild card, save it as a possible identifyer
				if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[0]]].iconType == IconInfo.IconType.Wild) //Check first reel for wild card
				{
					for(int j = 1; j < 5; j++) //Skip wild card and check next reel for a change for the wild card
					{
						if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Normal) 
						{
							tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]; //Change icon identifyer
							j = 4;
							break;
						}
						else if (j < 4 &&iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Wild) 
						{
							continue;
						}
						else if(j == 4 && iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Wild) 
						{
							tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[0]]; //Change icon identifyer
							break;
						}
						else if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Bonus || iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Scatter)
						{
							tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[0]]; //Change icon identifyer
							j = 4;
							break;
						}
					}
				}
			// Counts a run from reel 0 while the next icon equals ID or is wild; the minimum is 1.
			// Example: A W A B A gives 3.
			for(int j = 0; j < 5; j++) //Go through all reels for consecutive icons
			{
				tempInfo.amount++;
				if(payoutOrder == PayoutOrder.fromLeft&&j < 4&&tempInfo.ID != faceIcons[linesInfo.lineInfo[i].lineNumbers[j+1]] && iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j+1]]].iconType != IconInfo.IconType.Wild) 
				{
					//If a icon is not consecutive stop the check
					j = 4;
					break;
				}
			}
		}
		// Mirror of the fromLeft check, starting at reel 4.
		if(payoutOrder == PayoutOrder.fromRight)
		{
			if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[4]]].iconType != IconInfo.IconType.Wild) tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[4]]; //Detect what is the first reel, making sure its not a wild card, save it as a possible identifyer
				if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[4]]].iconType == IconInfo.IconType.Wild) //Check first reel for wild card
				{
					for(int j = 3; j > -1; j--) //Skip wild card and check next reel for a change for the wild card
					{
						if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Normal)
						{
							tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]; //Change icon identifyer
							j = 0;
							break;
						}
						else if(j > 0 && iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Wild)
						{
							continue;
						}
						else if(j == 0 && iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Wild)
						{
							tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[4]]; //Change icon identifyer
							break;
						}
						else if(iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Bonus || iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j]]].iconType == IconInfo.IconType.Scatter)
						{
							tempInfo.ID = faceIcons[linesInfo.lineInfo[i].lineNumbers[4]]; //Change icon identifyer
							j = 0;
							break;
						}
					}
				}
			for(int j = 4; j > -1; j--) //Go through all reels for consecutive icons
			{
				tempInfo.amount++;
				if(j > 0&&tempInfo.ID != faceIcons[linesInfo.lineInfo[i].lineNumbers[j-1]] && iconInfo[faceIcons[linesInfo.lineInfo[i].lineNumbers[j-1]]].iconType != IconInfo.IconType.Wild) 
				{
					//If a icon is not consecutive stop the check
					j = 0;
					break;
				}
			}
		}
		// Two of a kind pays only when xTwo > 0. Three to five pay whatever xN holds. Runs of
		// bonus or scatter icons never pay.
		if(tempInfo.amount == 2 && iconInfo[tempInfo.ID].xTwo > 0) //Calculate win if the win identifyer gives a recognizable 2 of a kind amount and give local struct values for later use
			if(iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Normal||iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Wild) 
			{
				// Integer division. With bets {10,20,50} and currentBet 2, multiple is 5; xTwo 4
				// then pays 20.
				multiple = betAmounts[currentBet]/betAmounts[0];
				linesInfo.lineInfo[i].winningValue = iconInfo[tempInfo.ID].xTwo*multiple;
				linesInfo.lineInfo[i].winner = true;
				// Holds the row (0–2) per reel in payout order, not a face index. StopReel maps it
				// to a slot.
				linesInfo.lineInfo[i].winningIconIDs = new int[2];
				if(payoutOrder == PayoutOrder.fromLeft)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.firstReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.secondReel;
				}
				if(payoutOrder == PayoutOrder.fromRight)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.fifthReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.forthReel;
				}
			}
		if(tempInfo.amount == 3) //Calculate win if the win identifyer gives a recognizable 3 of a kind amount and give local struct values for later use
		{
			if(iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Normal || iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Wild) 
			{
				multiple = betAmounts[currentBet]/betAmounts[0];
				linesInfo.lineInfo[i].winningValue = iconInfo[tempInfo.ID].xThree*multiple;
				linesInfo.lineInfo[i].winner = true;
				linesInfo.lineInfo[i].winningIconIDs = new int[3];
				if(payoutOrder == PayoutOrder.fromLeft)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.firstReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.secondReel;
					linesInfo.lineInfo[i].winningIconIDs[2] = (int)linesInfo.lineInfo[i].LineNumbers.thirdReel;
				}
				if(payoutOrder == PayoutOrder.fromRight)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.fifthReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.forthReel;
					linesInfo.lineInfo[i].winningIconIDs[2] = (int)linesInfo.lineInfo[i].LineNumbers.thirdReel;
				}
			} 
		}
		if(tempInfo.amount == 4) //Calculate win if the win identifyer gives a recognizable 4 of a kind amount and give local struct values for later use
		{
			if(iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Normal || iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Wild)
			{
				multiple = betAmounts[currentBet]/betAmounts[0];
				linesInfo.lineInfo[i].winningValue = iconInfo[tempInfo.ID].xFour*multiple;
				linesInfo.lineInfo[i].winner = true;
				linesInfo.lineInfo[i].winningIconIDs = new int[4];
				if(payoutOrder == PayoutOrder.fromLeft)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.firstReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.secondReel;
					linesInfo.lineInfo[i].winningIconIDs[2] = (int)linesInfo.lineInfo[i].LineNumbers.thirdReel;
					linesInfo.lineInfo[i].winningIconIDs[3] = (int)linesInfo.lineInfo[i].LineNumbers.forthReel;
				}
				if(payoutOrder == PayoutOrder.fromRight)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.fifthReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.forthReel;
					linesInfo.lineInfo[i].winningIconIDs[2] = (int)linesInfo.lineInfo[i].LineNumbers.thirdReel;
					linesInfo.lineInfo[i].winningIconIDs[3] = (int)linesInfo.lineInfo[i].LineNumbers.secondReel;
				}
			} 
		}
		if(tempInfo.amount == 5) //Calculate win if the win identifyer gives a recognizable 5 of a kind amount and give local struct values for later use
		{
			if(iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Normal || iconInfo[tempInfo.ID].iconType == IconInfo.IconType.Wild)
			{
				multiple = betAmounts[currentBet]/betAmounts[0];
				linesInfo.lineInfo[i].winningValue = iconInfo[tempInfo.ID].xFive*multiple;
				linesInfo.lineInfo[i].winner = true;
				linesInfo.lineInfo[i].winningIconIDs = new int[5];
				if(payoutOrder == PayoutOrder.fromLeft)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.firstReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.secondReel;
					linesInfo.lineInfo[i].winningIconIDs[2] = (int)linesInfo.lineInfo[i].LineNumbers.thirdReel;
					linesInfo.lineInfo[i].winningIconIDs[3] = (int)linesInfo.lineInfo[i].LineNumbers.forthReel;
					linesInfo.lineInfo[i].winningIconIDs[4] = (int)linesInfo.lineInfo[i].LineNumbers.fifthReel;
				}
				if(payoutOrder == PayoutOrder.fromRight)
				{
					linesInfo.lineInfo[i].winningIconIDs[0] = (int)linesInfo.lineInfo[i].LineNumbers.fifthReel;
					linesInfo.lineInfo[i].winningIconIDs[1] = (int)linesInfo.lineInfo[i].LineNumbers.forthReel;
					linesInfo.lineInfo[i].winningIconIDs[2] = (int)linesInfo.lineInfo[i].LineNumbers.thirdReel;
					linesInfo.lineInfo[i].winningIconIDs[3] = (int)linesInfo.lineInfo[i].LineNumbers.secondReel;
					linesInfo.lineInfo[i].winningIconIDs[4] = (int)linesInfo.lineInfo[i].LineNumbers.firstReel;
				}
			} 
		}
	}
 }
 public void StopReel(int key) //Stop spinning and give payout
 { 
	 reelInfo[key].spinning = false;
	 if(audioInfo.Length > 1 && audioInfo[1].audioClip) reelInfo[key].reel.GetComponent<AudioSource>().PlayOneShot(audioInfo[1].audioClip);
	 // The payout waits for reel 4.
	 if(key == 4) //Do the following when you have reached the last reel
	 {
		 spinning = false; //Stop spinning
		 curSpinSpeed = 0;
		 GetComponent<AudioSource>().Stop();
		 int payoutNow = 0; //Reset 
		 foreach(LineInfo i in linesInfo.lineInfo) //go through all the lines the player has bet on
		 {
			// Lines beyond lineCount were zeroed in CalculatePayout.
			if(i.winningValue > 0) payoutNow += (int)i.winningValue; //Tally up the winnings 
			if(i.winner) 
			{
			 	for(int j = 0; j < i.winningIconIDs.Length; j++)
			 	{
					// Row to slot is slotOrder.Length-1 - row. For example, length 30, row 1 gives
					// slot 28. fromRight entries start at reel 4.
					if(payoutOrder == PayoutOrder.fromLeft)reelInfo[j].slotOrder[reelInfo[j].slotOrder.Length-1 - i.winningIconIDs[j]].canAnimate = true; 
					if(payoutOrder == PayoutOrder.fromRight)reelInfo[4-j].slotOrder[reelInfo[4-j].slotOrder.Length-1 - i.winningIconIDs[j]].canAnimate = true; 
			 	}
				// Cleared after use, so a line later marked winner only by bonus icons animates
				// nothing stale.
				i.winningIconIDs = new int[0];
			}
		}
		if(tempScatter > 0) 
		{
			// The first free spin comes 1.5 s after the stop; EngageScatters spaces later ones 3 s
			// apart.
			scatterTimer = 1.5f;
			scattersLeft += tempScatter; 
			tempScatter = 0;
			// Skipped when a bonus is starting, since BonusFade plays its own audio.
			if(tempBonusState == 0 && specialAudio)
			{
				if(specialAudio.isPlaying) specialAudio.Stop();
				specialAudio.volume = audioInfo[2].audioVolume;
				specialAudio.PlayOneShot(audioInfo[2].audioClip);
			}
		}
		if(tempBonusState > 0)
		{
			picks = tempBonusState;
			StartCoroutine(BonusFade());
		}
		if(payoutNow > 0) {
			megaBet.SetActive(true);
			winningAmountThis = payoutNow;
			AddCoins(payoutNow, true); //Inrease amount of credits
			displayWinningEffects = true;
		}
		// Buttons stay gray while free spins remain.
		if(scattersLeft==0) LightenButtons(); //Turn buttons bright again
		for(int i = 0; i < reelInfo.Length; i++)
		{
			// All three face slots of each reel are passed; only those marked canAnimate play.
			StartCoroutine(CheckForAnimatedIcons(i, reelInfo[i].slotOrder.Length-1));
			StartCoroutine(CheckForAnimatedIcons(i, reelInfo[i].slotOrder.Length-2));
			StartCoroutine(CheckForAnimatedIcons(i, reelInfo[i].slotOrder.Length-3));
		}	
		UpdateText(); 
	 }
 }
 public void EngageScatters()
 {
 	int amount = 0;
 	autoSpinActive = false;
	autoSpinTimer = 0;
 	if(!scatterObject.activeSelf) scatterObject.SetActive(true);
 	// The timer counts only while idle and resets to 3 while spinning, so each free spin starts 3
 	// s after the previous one stops.
 	if(!spinning && !inBonusGame && !megaBetScreen.activeInHierarchy) scatterTimer -= Time.deltaTime;
 	if(spinning && scatterTimer!= 3f) scatterTimer = 3f;
 	if(scatterTimer < 0) 
 	{
 		// Deduction 0, so no coins are taken.
 		Spin(amount);
 		scatterTimer = 3;
 		scattersLeft--;
 		if(scattersLeft == 0) scatterObject.SetActive(false);
 	}
 }
 public void AgainSpin()
 {
 	int freeSpinAmount = 0;
 	if(!scatterObject.activeSelf) scatterObject.SetActive(true);
 	if(!spinning && !inBonusGame && !megaBetScreen.activeInHierarchy) scatterTimer -= Time.deltaTime;
 	if(spinning && scatterTimer!= 3f) scatterTimer = 3f;
 	if(scatterTimer < 0) 
 	{
 		Spin(freeSpinAmount);
 		scatterTimer = 3;
 		scattersLeft--;
 		if(scattersLeft == 0) scatterObject.SetActive(false);
 	}
 }
 public IEnumerator BonusFade()
 {
 	inBonusGame = true;
 	if(scatterObject.activeSelf) scatterObject.SetActive(false);
 	bonusInfo.bonusAmountText.text = tempBonusState.ToString();
 	bonusInfo.bonusInfoParent.SetActive(true);
 	// Shuffles winningAmounts in place. Prizes below are assigned by index, so bonusItemInfo must
 	// not outnumber winningAmounts.
 	RandomArrangement(bonusInfo.winningAmounts);
 	if(GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Stop();
 	if(audioInfo.Length > 3) specialAudio.PlayOneShot(audioInfo[3].audioClip);
 	bonusInfo.bonusText.GetComponent<Animation>().Play("ShowBonusWord");
 	particleBonus.SetActive(true);
 	// Holds the bonus word on screen for 3.1 s before switching to the bonus view.
 	yield return new WaitForSeconds(3.1f);
 	bonusInfo.bonusText.GetComponent<Animation>().Play("Empty");
 	for(var i = 0; i < bonusInfo.bonusText.transform.childCount; i++) bonusInfo.bonusText.transform.GetChild(i).position = new Vector3(bonusInfo.bonusText.transform.GetChild(i).position.x, 18, bonusInfo.bonusText.transform.GetChild(i).transform.position.z);
 	// The main camera goes off; bonusCamera handles picks.
 	GetComponent<Camera>().enabled = false;
	tempBonusState = 0;
	displayWinningEffects = false;
	coinShower.enableEmission = false;
	for(int i = 0; i < linesInfo.lineInfo.Length; i++) linesInfo.lineInfo[i].lineParent.SetActive(false);
 	fadeValue = 0;
 	// Equalising the counts keeps the coin shower off.
 	userData.fluxCoins = userData.coins;
 	foreach(ReelInfo i in reelInfo) i.reel.SetActive(false);
 	if(audioInfo.Length > 4) specialAudio.PlayOneShot(audioInfo[4].audioClip);
 	bonusInfo.bonusBackground.GetComponent<Animation>().Play("BonusStart");
 	if(audioInfo.Length > 5) 
 	{
 		bonusInfo.bonusBackground.GetComponent<AudioSource>().loop = true;
 		bonusInfo.bonusBackground.GetComponent<AudioSource>().clip = audioInfo[5].audioClip;
 		bonusInfo.bonusBackground.GetComponent<AudioSource>().Play();
 	}
 	for(var i = 0; i < bonusInfo.bonusItemInfo.Length; i++)
 	{
 		bonusInfo.bonusItemInfo[i].@object.GetComponent<Renderer>().enabled = true;
 		bonusInfo.bonusItemInfo[i].@object.GetComponent<Collider>().enabled = true;
 		// The prize scales with the bet index: winningAmounts 50 at currentBet 2 gives 150.
 		bonusInfo.bonusItemInfo[i].@object.GetComponent<BonusObjectValue>().Value =  bonusInfo.winningAmounts[i] * (currentBet+1);
 	}
 }
 public void RandomArrangement (int[] values) {
     for (int i = values.Length - 1; i > 0; i--) 
     {
         // Fisher–Yates shuffle. Range(int,int) excludes the max, so i+1 lets an element stay in
         // place.
         int j = UnityEngine.Random.Range(0,i+1);
         int k = values[i];
             values[i] = values[j];
             values[j] = k;
     }
 }
 public IEnumerator CheckPicks()
 {
 	// Only the pick that reaches zero ends the game.
 	if(picks == 0)
 	{
 		yield return new WaitForSeconds(1);
 		StartCoroutine(EndBonusGame());
 	}
 }
 public IEnumerator EndBonusGame()
 {
 	picks = 0;
 	bonusInfo.bonusInfoParent.SetActive(false);
 	for(int i = 0; i < bonusInfo.bonusItemInfo.Length; i++)
 	{
 		bonusInfo.bonusItemInfo[i].@object.GetComponent<Renderer>().enabled = false;
 		bonusInfo.bonusItemInfo[i].@object.GetComponent<Collider>().enabled = false;
 		bonusInfo.bonusItemInfo[i].@object.GetComponent<BonusObjectValue>().displayValue = true;
 	}
 	yield return new WaitForSeconds(2);
 	GetComponent<Camera>().enabled = true;
 	for(int i = 0; i < bonusInfo.bonusItemInfo.Length; i++) 
 	{
 		bonusInfo.bonusItemInfo[i].valueOpacity = 0;
 		bonusInfo.bonusItemInfo[i].@object.GetComponent<BonusObjectValue>().displayValue = false;
 	}
 	if(bonusInfo.bonusBackground.GetComponent<Animation>()["BonusEnd"]) bonusInfo.bonusBackground.GetComponent<Animation>().Play("BonusEnd");
 	if(audioInfo.Length > 7 && audioInfo[7].audioClip)
 	{
 		specialAudio.GetComponent<AudioSource>().volume = audioInfo[7].audioVolume;
 		specialAudio.GetComponent<AudioSource>().PlayOneShot(audioInfo[7].audioClip);
 	}
 	// Cleared before the fade-in, which stops the music volume fade in Update; the music is
 	// stopped explicitly below.
 	inBonusGame = false;
 	yield return new WaitForSeconds(1);
 	fadeValue = 1;
 	// Routed through AddCoins so the win tier effects play.
 	AddCoins(bonusWinnings, true);
 	megaBet.SetActive(true);
 	winningAmountThis = bonusWinnings;
 	displayWinningEffects = true;
 	bonusWinnings = 0;
 	UpdateText();
 	yield return new WaitForSeconds(1);
 	if(bonusInfo.bonusBackground.GetComponent<AudioSource>().isPlaying) bonusInfo.bonusBackground.GetComponent<AudioSource>().Stop();
 	foreach(ReelInfo i in reelInfo) i.reel.SetActive(true);
 }
public void IncreaseLines() //Increase amount of lines
 {
	 if(!spinning && !inBonusGame&&!scatterSpinning) 
	 {	
		 // Wraps back to 1.
		 if(lineCount < linesInfo.lineInfo.Length) lineCount++; else lineCount = 1; //Increase amount of bet lines unless bet amount is mac then reset
		 UpdateText();
		 SetVisuals();
	 }
 }
 public void DecreaseLines() //Decrease amount of lines
 {
	 if(!spinning && !inBonusGame&&!scatterSpinning)
	 {
		 if(lineCount > 1) lineCount--; else lineCount = linesInfo.lineInfo.Length; //Decrease amount of bet lines unless bet amount is at 1 then reset
		 UpdateText();
		 SetVisuals();
	 }
 }
 public void SetVisuals()
 {
	 displayWinningEffects = false;
	 for(int i = 1; i < linesInfo.lineInfo.Length+1; i++)
	{
		 if(i <= lineCount) linesInfo.lineInfo[i-1].lineParent.SetActive(true);
		 if(i > lineCount) linesInfo.lineInfo[i-1].lineParent.SetActive(false);
	}
 }
 void IncreaseBet() //Increase the current bet multiplier
 {
	 if(!spinning && !inBonusGame&&!scatterSpinning) 
	 {
		 // Wraps back to 0.
		 if(currentBet == maxBet) currentBet = 0; else currentBet++;
		 UpdateText();
	 }
 }
 void DecreaseBet() //Decrease the current bet multplier
 {
	 if(!spinning && !inBonusGame&&!scatterSpinning)
	 {
		 if(currentBet == 0) currentBet = maxBet; else currentBet--;
		 UpdateText(); 
	 }
 }
 public void GenerateLineInfo()
 {
	for(int i = 0; i < 5; i++)
	{
		for(int j = 0; j < 3; j++)
		{
			// Row j = 0 is the top slot. The offset adds half the icon width minus 0.5, and z -0.5
			// moves the point toward the camera.
			linePositions[i*3+j] = reelInfo[i].slotOrder[reelInfo[i].slotOrder.Length-1-j].sprite.transform.position + new Vector3(reelInfo[i].slotOrder[reelInfo[i].slotOrder.Length-1-j].size.x/2 - 0.5f, 0, -0.5f);
		}
	}
	for(int l = 0; l < linesInfo.lineInfo.Length; l++)
	{
		LineInfo i = linesInfo.lineInfo[l];
		if(i.lineParent) 
		{
			i.lineParent.SetActive(false);
			i.lineParent.GetComponent<Renderer>().material = new Material(linesInfo.lineShader);
			i.lineParent.GetComponent<Renderer>().sharedMaterial.color = i.thisColor;
			// Converts rows to face indices with a +3 offset per reel. For example, rows
			// {0,1,2,1,0} give {0,4,8,10,12}.
			System.Array.Resize<int>(ref i.lineNumbers,5);
			i.lineNumbers[0] = (int)i.LineNumbers.firstReel;
			i.lineNumbers[1] = (int)i.LineNumbers.secondReel+3;
			i.lineNumbers[2] = (int)i.LineNumbers.thirdReel+6;
			i.lineNumbers[3] = (int)i.LineNumbers.forthReel+9;
			i.lineNumbers[4] = (int)i.LineNumbers.fifthReel+12;
			// A box left of x = 0 draws the line left to right; otherwise it draws right to left.
			if(i.lineBoxPosition.x <= 0f)
			LineVisuals(l);
			else ReverseLineVisuals(l);
		}
	}
 }
 public void GenerateNewLine()
 {
	 // The template gets five segment children, which LineVisuals expects.
	 if(!lines) lines = new GameObject("LineManager");
	 GameObject line = new GameObject();
	 line.AddComponent<LineRenderer>();
	 line.name = "NewLine";
	 for(int i = 0; i < 5; i++) 
	 {
		 var tempNew = new GameObject();
		 tempNew.AddComponent<LineRenderer>();
		 tempNew.name = "Segment " + i.ToString();
		tempNew.transform.parent = line.transform;
	 }
	 line.transform.parent = lines.transform;
	 line.SetActive(false);
	 generatingLine = false;
 }
 public void LineVisuals(int ID)
 {
	 linesInfo.lineInfo[ID].lineParent.GetComponent<LineRenderer>().SetPosition(0, linesInfo.lineInfo[ID].lineBoxPosition + new Vector3(0.5f,0,-0.5f));
	 linesInfo.lineInfo[ID].lineParent.GetComponent<LineRenderer>().SetPosition(1, linePositions[linesInfo.lineInfo[ID].lineNumbers[0]]);
	linesInfo.lineInfo[ID].lineParent.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
	Transform previousTransform = linesInfo.lineInfo[ID].lineParent.transform;
	for(int j = 0; j < 5; j++)
	{
		Transform tempTransform = linesInfo.lineInfo[ID].lineParent.transform.GetChild(j);
		// Each segment takes the previous one's material, so all segments share the parent's
		// colored material.
		tempTransform.GetComponent<Renderer>().material = previousTransform.gameObject.GetComponent<Renderer>().sharedMaterial;
		 tempTransform.GetComponent<LineRenderer>().SetPosition(0, linePositions[linesInfo.lineInfo[ID].lineNumbers[j]]);
		 tempTransform.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
		 if(j < 4) 
		 {
			  tempTransform.GetComponent<LineRenderer>().SetPosition(1, linePositions[linesInfo.lineInfo[ID].lineNumbers[j+1]]);
			  tempTransform.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
		 }
		 else
		 {
			  // The last segment extends 1 unit past reel 4.
			  tempTransform.GetComponent<LineRenderer>().SetPosition(1, linePositions[linesInfo.lineInfo[ID].lineNumbers[j]] + new Vector3(1,0,0));
			  tempTransform.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
		 }
		 previousTransform = tempTransform;
	 }
 }
 public void ReverseLineVisuals(int ID)
 {
	 linesInfo.lineInfo[ID].lineParent.GetComponent<LineRenderer>().SetPosition(0, linesInfo.lineInfo[ID].lineBoxPosition - new Vector3(0.5f,0,0.5f));
	 linesInfo.lineInfo[ID].lineParent.GetComponent<LineRenderer>().SetPosition(1, linePositions[linesInfo.lineInfo[ID].lineNumbers[4]]);
	linesInfo.lineInfo[ID].lineParent.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
	Transform previousTransform = linesInfo.lineInfo[ID].lineParent.transform;
	for(int j = 4; j > -1; j--)
	{
		Transform tempTransform = linesInfo.lineInfo[ID].lineParent.transform.GetChild(j);
		tempTransform.GetComponent<Renderer>().sharedMaterial = previousTransform.GetComponent<Renderer>().sharedMaterial;
		 tempTransform.GetComponent<LineRenderer>().SetPosition(0, linePositions[linesInfo.lineInfo[ID].lineNumbers[j]]);
		 tempTransform.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
		 if(j > 0) 
		 {
			  tempTransform.GetComponent<LineRenderer>().SetPosition(1, linePositions[linesInfo.lineInfo[ID].lineNumbers[j-1]]);
			  tempTransform.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
		 }
		 else
		 {
			  // The last segment extends 5 units past reel 0.
			  tempTransform.GetComponent<LineRenderer>().SetPosition(1,  linePositions[linesInfo.lineInfo[ID].lineNumbers[j]] - new Vector3(5,0,0));
			  tempTransform.GetComponent<LineRenderer>().SetWidth(linesInfo.lineWidth, linesInfo.lineWidth);
		 }
		 previousTransform = tempTransform;
	 }
 }
 public void UpdateAmountOfReels() //Generate the parents and do a resize of the reel information struct
 {
	// There are always five reels; loops elsewhere assume 5.
	System.Array.Resize<ReelInfo>(ref reelInfo, 5); 
	for(int i = 0; i < 5; i++)
	{
		reelInfo[i] = new ReelInfo();
		reelInfo[i].reel = new GameObject();
		reelInfo[i].reel.name = "Reel " + i.ToString(); //Change reel name (for view in inspector)
		reelInfo[i].reel.transform.parent = transform; //Parent the spinners to the slot controller
		reelInfo[i].reel.AddComponent<AudioSource>(); //Add a audio source to the spinner
		reelInfo[i].reel.GetComponent<AudioSource>().playOnAwake = false; //Don't play on awake
	}
 }
 public void UpdateIconsPerReel() //Generate the icons for the spinners and do a resize of the reel information struct
 {
	 for(int i = 0; i < reelInfo.Length; i++) 
	 {
		 int mult = i * iconsPerReelDifference;
		 System.Array.Resize<SlotInfo>(ref reelInfo[i].slotOrder, iconsPerReel+mult); //Resize struct on reel
		 for(int j = 0; j < iconsPerReel+mult; j++) //Go through each icon
		 {
			 reelInfo[i].slotOrder[j] = new SlotInfo();
			 GameObject sprite = new GameObject(); //Create a new sprite object
			 sprite.AddComponent<SpriteRenderer>(); //Add a sprite renderer component to the new sprite object
			 sprite.name = "Slot " + j.ToString(); 
			 reelInfo[i].slotOrder[j].sprite = sprite; //Store the sprite object in the reel information struct
			 reelInfo[i].slotOrder[j].sprite.transform.localScale = new Vector3(iconSize, iconSize, 1); 
			 //Check if there are any icons in the icon info struct
			 if(iconInfo.Length > 0) 
			 {
				 int pickIcon = 0;
				 while(true) //Pick a random icon
				 {
					 pickIcon = UnityEngine.Random.Range(0,iconInfo.Length);
					 // Rejection sampling: an icon is accepted with chance 1/(frequency+1).
					 // Frequency 0 is always accepted; frequency 3 is accepted one time in four.
					 float frequencyRange = ((int)iconInfo[pickIcon].frequency + 1f); //Get frequency
					 float tempRandom = UnityEngine.Random.value; //Get value
					 if((1 / frequencyRange) > tempRandom) break; //if point does not go out of frequecy range then break
				 }
				 //Pick an icon to display on the reel
				 if(!iconsSet) reelInfo[i].slotOrder[j].ID = pickIcon;
				 if(iconsSet)
				 {
					 // Slots 0–2 get the previous face icons in reverse order (slot 0 takes the
					 // bottom row, slot 2 the top), so the reel starts showing the old result.
					 if(j < 3)
					{
						reelInfo[i].slotOrder[j].ID = prevFaceIcons[i*3+2-j];
					}
					else reelInfo[i].slotOrder[j].ID = pickIcon;

				 }
				 reelInfo[i].slotOrder[j].sprite.GetComponent<SpriteRenderer>().sprite = iconInfo[reelInfo[i].slotOrder[j].ID].sprite; //Change sprite to the icon selected
				 // Width is 1.15 × the sprite width and height is 1.05 × the sprite height,
				 // leaving gaps. Extents of 1 give 2.3 × 2.1.
				 reelInfo[i].slotOrder[j].size = new Vector2(reelInfo[i].slotOrder[j].sprite.GetComponent<SpriteRenderer>().bounds.extents.x * 2.3f, reelInfo[i].slotOrder[j].sprite.GetComponent<SpriteRenderer>().bounds.extents.y * 2.1f); //Store size of sprite
				 // x = (i-2) × width, so reel 2 is centered on 0.
				 reelInfo[i].slotOrder[j].sprite.transform.position = new Vector3(i * reelInfo[i].slotOrder[j].size.x - (reelInfo[i].slotOrder[j].size.x*2), reelInfo[i].reel.transform.position.y + j * reelInfo[i].slotOrder[j].size.y, 0); //Position sprite depending on it's size and amount of sprites before it
			 }
			 sprite.transform.parent = reelInfo[i].reel.transform; //Parent icon sprite to it's corresponding reel
		 }
		 // Starts one icon down, so slots 0–2 sit on the rows where slots n-1 to n-3 will rest.
		 RepositionReel(i, -reelInfo[i].slotOrder[0].size.y); //Move reel down by one icon (so the spinner can spin top down without any sort of delay)
		 // Example: n = 30 and height 2 give a target of -56. Slot 29 then rests at -56+58 = 2,
		 // where slot 2 started (-2+4). This assumes every slot has slot 0's height.
		 reelInfo[i].targetPosition = reelInfo[i].slotOrder[0].size.y * -(iconsPerReel+mult-2); //Set the targeted height for each reel when stopping
	 }
	 prevIconCount = iconsPerReel; //Store amount of icons per reel
 }
 public void RepositionReel(int ID, float yPos)
 {
	 reelInfo[ID].reel.transform.position = new Vector3(reelInfo[ID].reel.transform.position.x, yPos, reelInfo[ID].reel.transform.position.z);
 }
 public void CreateLine()
 {
	 generatingLine = true;
 }
 public void RemovePreviousReels()
 {
	 if(reelInfo.Length > 0) 
	 {
		 foreach(ReelInfo ri in reelInfo) //Go through all reels
		 {
			if(ri.slotOrder.Length > 0)
			{
				// DestroyImmediate is used because this also runs in edit mode, where Destroy is
				// not allowed.
				for(int j = 0; j < ri.slotOrder.Length; j++) DestroyImmediate(ri.slotOrder[j].sprite); //Destroy all icons on reel
			}
			DestroyImmediate(ri.reel); //Destroy the reel
		 }
	 }
 }
	public void Delayed()
	{
		winner[winner.Length-1].SetActive(true);
	}
 public void AddCoins(int amount, bool increment) //Add credits to player count
 {
	 // Thresholds are checked from index 0 down with strict >, so winAmount needs four entries in
	 // descending order. Example: {1000,500,200,100} with a win of 300 activates winner[2].
	 if(amount > winAmount[0])
	 {
		 winner[0].SetActive(true);
		 // The last winner object appears 1.5 s later.
		 Invoke("Delayed",1.5f);
	 }
	 else if(amount > winAmount[1])
	 {
		 winner[1].SetActive(true);
		 Invoke("Delayed",1.5f);
	 }
	 else if(amount > winAmount[2])
	 {
		 winner[2].SetActive(true);
		 Invoke("Delayed",1.5f);
	 }
	 else if(amount > winAmount[3])
	 {
		 winner[3].SetActive(true);
		 Invoke("Delayed",1.5f);
	 }
	 else 
	 {
	 	foreach(GameObject i in winner) i.SetActive(false);
	 }
	 if(userData) userData.AddCoins(amount, increment, betAmounts[currentBet]); //Add credits to game data script
	 totalPayout += amount; //Add credits to this payout
 }
 void RemoveCoins() //Remove credits from player count
 {
	 // Reverses the last win.
	 if(userData) userData.RemoveCoins(winningAmountThis, false, betAmounts[currentBet]); //Remove credits from game data script
	 totalPayout -= winningAmountThis; //Remove credits from this payout
 }
 void AddExperience(int amount) //Add experience to the player
 {
	 if(userData) userData.AddExperience(amount); //Add experience to the game data script
 }
 void OnGUI()
 {
	for(int i = 0; i < linesInfo.lineInfo.Length; i++)
	{
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		Vector3 screenPos = GetComponent<Camera>().WorldToScreenPoint(linesInfo.lineInfo[i].lineBoxPosition);
		// GUI y starts at the top, so the screen y is flipped.
		Vector2 localPos = new Vector2(screenPos.x, Screen.height-screenPos.y);
		GUI.color = linesInfo.lineInfo[i].thisColor;
		GUI.DrawTexture(new Rect(localPos.x-linesInfo.lineBoxSize.x/2, localPos.y-linesInfo.lineBoxSize.y/2, linesInfo.lineBoxSize.x, linesInfo.lineBoxSize.y), linesInfo.lineBlock);
		GUI.color = Color.black;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = (int)linesInfo.lineNumberSize;
		GUI.Label(new Rect(localPos.x-25, localPos.y-25, 50, 50), (i+1).ToString());
		// 0 restores the skin's default font size.
		GUI.skin.label.fontSize = 0;
	}
	if(inBonusGame)
	{
		foreach(BonusItemInfo i in bonusInfo.bonusItemInfo)
		{
			if(i.@object)
			{
				var tempValue = i.@object.GetComponent<BonusObjectValue>();
				if(tempValue.displayValue)
				{
					Vector3 screenPos = bonusInfo.bonusCamera.WorldToScreenPoint(i.@object.transform.position);
					Vector2 localPos = new Vector2(screenPos.x+15, Screen.height-screenPos.y);
					// The value labels fade in.
					i.valueOpacity = Mathf.Lerp(i.valueOpacity, 1, Time.deltaTime);
					GUI.color = new Color(0f,0f,0f,i.valueOpacity);
					GUI.Label(new Rect(localPos.x-25, localPos.y-15, 50, 30), tempValue.Value.ToString());
				}
			}
		}
	}
	GUI.color = Color.white;
 }
}
