/*
 * Drives one lobby level button and pulses its glow particles' alpha. The level counts as unlocked
 * when the saved Level has reached unlockAtLevel or the inApp flag is set. Then the button is
 * shown, and a click with no menu or in-app dialog open disables the lobby, starts both
 * transitions and animates the press. Clicked loads the scene two seconds later.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  PlayLobby : MonoBehaviour
{
	public int unlockAtLevel;
	
	public int levelNumber;
	
	public GameObject inAppDialog;
	
	public GameObject menuScreen;
	
	public GameObject locked;
	
	public ParticleSystem glow;

	private float start;

	private float end;

    private float increment;

	bool increasing;
	
	public bool megaBet;
	
	public Animator transition1;
	
	public Animator transition2;
	
	public PlayLobby()
	{
		start = 1f;
		end = 0.3f;
		increasing = true;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (glow)
		{
			// Each frame increment grows by 0.03 and the alpha is lerped from its current value
			// toward end, about 34 frames per half cycle; the alpha then heads back toward start
			// and the cycle repeats.
			if (increment < 1 && increasing) 
			{
				increment += 0.03f;
				glow.startColor = new Vector4(
					glow.startColor.r, 
					glow.startColor.g, 
					glow.startColor.b, 
					Mathf.Lerp(glow.startColor.a, end, increment)
				);
			}
			else
			{
				if (increasing) 
				{
					increment = 0; 
					increasing = false;
				}
				if (increment < 1) 
				{
					increment += 0.03f;
					glow.startColor = new Vector4(
						glow.startColor.r, 
						glow.startColor.g, 
						glow.startColor.b, 
						Mathf.Lerp(glow.startColor.a, start, increment)
					);
				}
				else
				{
					increasing = true;
					increment = 0;
				}
			}
		}
		// Mega bet buttons skip the unlock and click handling entirely.
		if (!megaBet)
		{
			if ((unlockAtLevel <= PlayerPrefs.GetInt("Level")) || (PlayerPrefs.GetInt("inApp") == 1))
			{
				if (glow)
					glow.gameObject.SetActive(true);
				if (locked)
					locked.SetActive(false);
				GetComponent<SpriteRenderer>().enabled = true;
				if (GetComponent<Collider2D>() && ClickJS.isClicked_2D(GetComponent<Collider2D>(), Camera.main) && !menuScreen.activeInHierarchy && !inAppDialog.activeInHierarchy)
				{
					Camera.main.GetComponent<Lobby>().enabled = false;
					transition1.SetTrigger("Move");
					transition2.SetTrigger("Move");
					GetComponent<Animator>().SetTrigger("Clicked");
				}
			}
		}
	}
	
	public virtual void Clicked()
	{
		Invoke("Load", 2f);
	}
	
	public virtual void Load()
	{
		// levelNumber is a build index, not a scene name.
		Application.LoadLevel(levelNumber);
	}
}
