/*
 * A tap on this collider fires the animator's "Clicked" trigger, and Clicked hides the grandparent
 * object.
 */
using UnityEngine;

[System.Serializable]
public class CrossMenu : MonoBehaviour
{
	public Camera cam;
	
	public virtual void  Start (){
	
	
	}
	
	public virtual void  Update (){
	 if(ClickJS.isClicked_2D(GetComponent<Collider2D>(), cam))
			GetComponent<Animator>().SetTrigger("Clicked");
	}
	
	public virtual void  Clicked (){
		transform.parent.parent.gameObject.SetActive(false);
	}
}
