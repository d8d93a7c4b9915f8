/*
 * A click plays the Clicked animation; Clicked then opens the in-app dialog and hides the object
 * three parents above this one.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  OpenInApp : MonoBehaviour
{
	public Camera cam;

	public GameObject inAppDialog;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (ClickJS.isClicked_2D(GetComponent<Collider2D>(), cam))
		{
			GetComponent<Animator>().SetTrigger("Clicked");
		}
	}
	
	public virtual void Clicked()
	{
        inAppDialog.SetActive(true);
		transform.parent.parent.parent.gameObject.SetActive(false);
	}
}
