/*
 * Runs the lobby's timed coin bonus and back-key handling. Start restores the last collection time
 * from PlayerPrefs and finds or creates the UserData object. OnGUI then compares elapsed time with
 * hoursBetweenCollection on every GUI pass. When the time is up it shows the collect button;
 * otherwise it draws a countdown bubble over the timer. Both are hidden while the in-app, menu or
 * rate panels are open. Collecting saves the new time and credits coins through UserData. On
 * Escape, Update closes those panels, or else asks for a rating or quits.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

[System.Serializable]
[ExecuteInEditMode()]
public class  Lobby : MonoBehaviour
{
	public GameObject rateUs;
	
	public GameObject inApp;
	
	public GUISkin menuSkin;
	
	public GameObject menuScreen;
	
	public GameObject coinsShow;
	
	private string txt;
	
	public GUIStyle bubbleStyle;
	
	public Vector2 ScorePos;
	
	private Vector3 rectPosition;
	
	public int fontSize;
	
	public GameObject userDataPrefab;
	
	public Vector2 buttonSize;
	
	private int menuNumber;
	
	private float pageOffset;
	
	private float pageNumber;
	
	public Texture lockTexture;
	
	public Vector2 lockSize;
	
	public Vector2 lockOffset;
	
	public float collectionAmount;
	
	public int hoursBetweenCollection;

	public GameObject collectChild;

	public GameObject timerChild;

	public GameObject userData;

	private long lastCollection;

	private System.DateTime lastCollectionDT;
	
	public Lobby()
	{
		menuNumber = 0;
		pageOffset = 0;
		pageNumber = 0;
	}
	
	public virtual IEnumerator Start()
	{
		if (!PlayerPrefs.HasKey("LastCollection"))
		{
			PlayerPrefs.SetString("LastCollection", "0");
		}
		// The time is kept as a string because PlayerPrefs has no long setter; the value is
		// DateTime.ToBinary output.
		lastCollection = long.Parse(PlayerPrefs.GetString("LastCollection"));
		if (((int)lastCollection == 0))
		{
			// A stored zero becomes the default DateTime, the earliest possible value, so the
			// first elapsed-time check exceeds any interval and the bonus can be collected at
			// once.
			lastCollection = new System.DateTime().ToBinary();
			PlayerPrefs.SetString("LastCollection", lastCollection.ToString());
		}
		lastCollectionDT = System.DateTime.FromBinary(lastCollection);
		// The short wait comes before the lookup, so an existing UserData clone, which survives
		// scene loads, is found before a second one would be instantiated.
		yield return new UnityEngine.WaitForSeconds(0.1f);
		if (GameObject.Find("UserData(Clone)"))
		{
			userData = GameObject.Find("UserData(Clone)");
		}
		if (userData == null)
		{
			userData = GameObject.Instantiate(userDataPrefab, this.transform.position, this.transform.rotation) as GameObject;
		}
	}
	
	public virtual void OnGUI()
	{
		if (userData)
		{
			System.TimeSpan timeDeduction = (System.DateTime.Now - lastCollectionDT);
			if (timeDeduction.TotalHours >= hoursBetweenCollection)
			{
                if (!inApp.activeInHierarchy && !menuScreen.activeInHierarchy && !rateUs.activeInHierarchy)
                {
                collectChild.SetActive(true);
                }
                else
                {
					collectChild.SetActive(false);
				}
				timerChild.SetActive(false);
				// Collecting saves the current time, then credits collectionAmount with increment
				// false and speed 0, so the coin display jumps straight to the new total.
				if (ClickJS.isClicked_2D(collectChild.GetComponent<Collider2D>(), this.GetComponent<Camera>()))
				{
					GetComponent<AudioSource>().Play();
					coinsShow.SetActive(true);
					lastCollectionDT = System.DateTime.Now;
					lastCollection = lastCollectionDT.ToBinary();
					PlayerPrefs.SetString("LastCollection", lastCollection.ToString());
					PlayerPrefs.Save();
					userData.GetComponent<UserData>().AddCoins(collectionAmount, false, 0);
					collectChild.SetActive(false);
					timerChild.SetActive(true);
				}
			}
			else
			{
				collectChild.SetActive(false);
				timerChild.SetActive(true);
				// GUI rects count y from the top while screen points count it from the bottom,
				// hence Screen.height minus y below.
				rectPosition = Camera.main.WorldToScreenPoint(timerChild.transform.position);
				txt = ("Next bonus in \n" + GetTimeStamp(timeDeduction));
				bubbleStyle.fontSize = Mathf.FloorToInt(ClickJS.getMWidth(fontSize));
                if (!inApp.activeInHierarchy && !menuScreen.activeInHierarchy && !rateUs.activeInHierarchy)
                {
                GUI.Label(new Rect(rectPosition.x, Screen.height - (rectPosition.y), 0f, 0f), txt, bubbleStyle);
                }
			}
		}
		GUI.color = Color.white;
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyUp("escape"))
		{
			if (menuScreen.activeInHierarchy ||  rateUs.activeInHierarchy || inApp.activeInHierarchy)
			{
				inApp.SetActive(false);
				menuScreen.SetActive(false);
                rateUs.SetActive(false);
			}
			else
			{
				// GetInt returns 0 when the Rate key is absent, so the rating panel is offered
				// until that key holds another value.
				if (PlayerPrefs.GetInt("Rate") == 0)
				{
					rateUs.SetActive(true);
				}
				else
				{
					Application.Quit();
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the time left until the next bonus. With hoursBetweenCollection 4 and 1:20:15
	/// elapsed, it gives 2, 39 and 44, rendered as 02 : 39 : 44. Hours always get a leading 0;
	/// minutes and seconds get one only when below 10.
	/// </summary>
	public virtual string GetTimeStamp(System.TimeSpan timeDeduction)
	{
		int seconds = (59 - timeDeduction.Seconds);
		int minutes = (59 - timeDeduction.Minutes);
		int hours = (hoursBetweenCollection - 1 - timeDeduction.Hours);
		
		string timeStamp = ("0" + hours.ToString());
		if (minutes < 10)
		{
			timeStamp = (timeStamp + (" : 0" + minutes.ToString()));
		}
		else
		{
			timeStamp = (timeStamp + (" : " + minutes.ToString()));
		}
		if (seconds < 10)
		{
			timeStamp = (timeStamp + (" : 0" + seconds.ToString()));
		}
		else
		{
			timeStamp = (timeStamp + (" : " + seconds.ToString()));
		}
		return timeStamp;
	}
}
