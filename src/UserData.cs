/*
 * Keeps the player's coins, level and experience, saved in PlayerPrefs and shown on text meshes.
 * Awake makes the object survive scene loads, seeds defaults on first run and sizes the experience
 * bar. AddCoins, RemoveCoins and AddExperience change the values, save them and refresh the texts.
 * Update applies purchases flagged through PlayerPrefs. It also counts fluxCoins, the displayed
 * amount, up toward coins with a sound, so gains can animate while losses show at once.
 */
using UnityEngine;
using System;

[System.Serializable]
[ExecuteInEditMode()]
public class  UserData : MonoBehaviour
{
	[HideInInspector]
	public int coins;

	public GameObject levelUnlocked;
	
	public TextMesh levelNewText;
	
	public GameObject newLevel;
	
	[HideInInspector]
	public int fluxCoins;
	
	[HideInInspector]
	public int level;
	
	[HideInInspector]
	public int experience;
	
	[HideInInspector]
	public int lastLevelExperience;
	
	[HideInInspector]
	public int experienceToLevel;
	
	public TextMesh coinText;
	
	public TextMesh levelText;
	
	public TextMesh expText;
	
	[HideInInspector]
	public int incrementMuliplier;
	
	private Vector3 iniPos;
	
	public AudioInfo[] audioInfo;
	
	private float scaleX;

	public float lastDividend;

	public float expDividend;

	public SpriteRenderer expBar;
	
	public virtual void Awake()
	{
		levelNewText.GetComponent<MeshRenderer>().sortingLayerName = "Default";
        levelNewText.GetComponent<MeshRenderer>().sortingOrder = 100;
		iniPos = transform.position;
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
		// A missing Coins key marks a first run, which seeds 1000 coins, level 1 and a first
		// threshold of 1000 experience.
		if (!PlayerPrefs.HasKey("Coins"))
		{
			PlayerPrefs.SetInt("Coins", 1000);
			PlayerPrefs.SetInt("Level", 1);
			PlayerPrefs.SetInt("Experience", 1);
			PlayerPrefs.SetInt("LastLevelExperience", 0);
			PlayerPrefs.SetInt("ExperienceToLevel", 1000);
			PlayerPrefs.Save();
		}
		coins = PlayerPrefs.GetInt("Coins");
		level = PlayerPrefs.GetInt("Level");
		experience = PlayerPrefs.GetInt("Experience");
		lastLevelExperience = PlayerPrefs.GetInt("LastLevelExperience");
		experienceToLevel = PlayerPrefs.GetInt("ExperienceToLevel");
		fluxCoins = coins;
		// The bar's x scale is progress within the current level, so 1500 experience between 1000
		// and 2000 gives 0.5.
		lastDividend = experience - lastLevelExperience;
		expDividend = experienceToLevel - lastLevelExperience;
		float factor = lastDividend / expDividend;
		Vector3 expBarScale = expBar.transform.localScale;
		expBarScale.x = factor;
		expBar.transform.localScale = expBarScale;
		UpdateUserInfo();
	}
	
	public virtual void Update()
	{
		// Purchases arrive as a Purchased flag plus an amount in PlayerPrefs; both are cleared
		// after crediting, so the coins are added once.
		if (PlayerPrefs.GetInt("Purchased") == 1)
		{
			AddCoins(PlayerPrefs.GetInt("PurchasedAmount"), false, 10);
			PlayerPrefs.SetInt("Purchased", 0);
			PlayerPrefs.SetInt("PurchasedAmount", 0);
			PlayerPrefs.Save();
		}
		// In build scene 1 the display follows the main camera horizontally; elsewhere it returns
		// to its starting position.
		if (Application.loadedLevel == 1)
		{
			transform.position = new Vector3(Camera.main.transform.position.x, transform.position.y, transform.position.z);
		}
		else
		{
			transform.position = iniPos;
		}
		if (fluxCoins < coins)
		{
			// The counter moves at most incrementMuliplier coins per second and is truncated to an
			// int each frame.
			fluxCoins = (int)Mathf.MoveTowards(fluxCoins, coins, incrementMuliplier * Time.deltaTime);
			coinText.text = fluxCoins.ToString("n0");
			if (!GetComponent<AudioSource>().isPlaying)
			{
				if (audioInfo.Length > 0)
				{
					if (GetComponent<AudioSource>().clip != audioInfo[0].audioClip)
					{
						GetComponent<AudioSource>().clip = audioInfo[0].audioClip;
						GetComponent<AudioSource>().volume = audioInfo[0].audioVolume;
					}
				}
				GetComponent<AudioSource>().Play();
			}
		}
		// A removal with increment true leaves fluxCoins above coins; it snaps down here, so only
		// gains animate.
		if (fluxCoins > coins)
		{
			fluxCoins = coins;
		}
		if (fluxCoins == coins)
		{
			if (GetComponent<AudioSource>().loop)
			{
				GetComponent<AudioSource>().loop = false;
			}
		}
	}
	
	public virtual void AddCoins(float amount, bool increment, int speed)
	{
		coins = (int)(coins + amount);
		incrementMuliplier = speed;
		PlayerPrefs.SetInt("Coins", coins);
		PlayerPrefs.Save();
		if (!increment)
		{
			fluxCoins = coins;
		}
		// A new coin high is stored as LeaderBoardCoins and the PostScore flag is raised.
		if (PlayerPrefs.GetInt("LeaderBoardCoins") < PlayerPrefs.GetInt("Coins"))
		{
			PlayerPrefs.SetInt("LeaderBoardCoins", PlayerPrefs.GetInt("Coins"));
			PlayerPrefs.Save();
			PlayerPrefs.SetInt("PostScore", 1);
			PlayerPrefs.Save();
		}
		UpdateUserInfo();
	}
	
	public virtual void RemoveCoins(float amount, bool increment, int speed)
	{
		coins = (int)(coins - amount);
		incrementMuliplier = speed;
		PlayerPrefs.SetInt("Coins", coins);
		PlayerPrefs.Save();
		if (!increment)
		{
			fluxCoins = coins;
		}
		UpdateUserInfo();
	}
	
	public virtual void AddExperience(float amount)
	{
		experience = (int)(experience + amount);
		PlayerPrefs.SetInt("Experience", experience);
		PlayerPrefs.Save();
		// At most one level is gained per call, and the threshold doubles: 1000 becomes 2000, with
		// 1000 as the new level floor.
		if (experience >= experienceToLevel)
		{
			level = level + 1;
			// Levels 10, 20, 30 and 40 also show the newLevel object.
			if ((level == 10) || (level == 20) || (level == 30) || (level == 40))
			{
				newLevel.SetActive(true);
			}
			levelUnlocked.SetActive(true);
			levelNewText.text = level.ToString();
			lastLevelExperience = experienceToLevel;
			experienceToLevel = experienceToLevel * 2;
			PlayerPrefs.SetInt("Level", level);
			PlayerPrefs.SetInt("LastLevelExperience", lastLevelExperience);
			PlayerPrefs.SetInt("ExperienceToLevel", experienceToLevel);
			PlayerPrefs.Save();
		}
		UpdateUserInfo();
		lastDividend = experience - lastLevelExperience;
		expDividend = experienceToLevel - lastLevelExperience;
		float factor = lastDividend / expDividend;
		Vector3 expBarScale = expBar.transform.localScale;
		expBarScale.x = factor; 
		expBar.transform.localScale = expBarScale;
	}
	
	public virtual void UpdateUserInfo()
	{
		// Shows fluxCoins rather than coins, so while counting the text lags the saved total; n0
		// adds group separators without decimals.
		coinText.text = fluxCoins.ToString("n0");
		levelText.text = level.ToString();
		expText.text = (experience.ToString("n0") + (" \n       " + experienceToLevel.ToString("n0")));
	}
}
