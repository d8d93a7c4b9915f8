/*
 * Menu button: a 2D click on its collider fires the Animator "Clicked" trigger, and Clicked then
 * opens the menu screen only if neither the rate-us nor the in-app object is active in the
 * hierarchy.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  Menu : MonoBehaviour
{
	public GameObject menuScreen;

	public GameObject rateUs;

	public GameObject inApp;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (ClickJS.isClicked_2D(GetComponent<Collider2D>(), Camera.main))
		{
			GetComponent<Animator>().SetTrigger("Clicked");
		}
	}
	
	public virtual void Clicked()
	{
		if (!rateUs.activeInHierarchy && !inApp.activeInHierarchy)
			menuScreen.SetActive(true);
	}
}
