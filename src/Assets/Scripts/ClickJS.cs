/*
 * Static helpers read single-finger touch input, scale widths to the screen, and test touches
 * against 2D colliders.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ClickJS : MonoBehaviour
{
		public virtual void  Start (){
	
	
	}
	
	
	public virtual void  Update (){
	}
	
	
	/// <summary>
	/// Scales a width given for a 1280-wide layout to the current screen; 640 gives 50 percent,
	/// which is 960 on a 1920-wide screen.
	/// </summary>
	public static float  getMWidth ( float pWidth  ){
		float percent;
		percent=((pWidth)*100f)/(1280);
		return (percent/100f)*Screen.width;
	}
	
	/// <summary>
	/// Exactly one touch is required; two touches give false.
	/// </summary>
	public static bool  isTouched (){
		return Input.touchCount==1;
	}
	
	public static Vector2 getPositionVector2(Camera camera)
	{
		if(Input.touchCount==1)
		{
			
			return camera.ScreenToWorldPoint(Input.mousePosition);
		}
		
		
		return Vector2.zero;
		
	}
	
	/// <summary>
	/// With 0 it returns the position only on the touch's first frame, with 1 on every frame of a
	/// single touch, and any other value returns zero.
	/// </summary>
	public static Vector3 getPositionVector3(int isDown)//1 is for up
	{
		if(isDown==0)
		{
			if(Input.touchCount==1)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began )
					return Input.GetTouch(0).position;
			}
		}
		else 
		{
			if(isDown==1)
			{
				if(Input.touchCount==1)
				{ 
					return Input.GetTouch(0).position;
				}
				return Vector3.zero;
			}
		}
		
		return Vector3.zero;
		
		
		
	}
	
	public static bool isTouchedDown()
	{
		if(Input.touchCount==1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began )
				return true;
		}
		
		return false;
		
		
	}
	
	public static bool isClicked_2D(Collider2D collider2D, Camera camera)
	{
		bool temp=false;
		
		if(Input.touchCount==1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began )
			{
				
				// True only when the collider found at the touch point is the one passed in.
				if(collider2D==Physics2D.OverlapPoint(camera.ScreenToWorldPoint(Input.GetTouch(0).position))){
					temp=true;
				}
				else
					temp=false;
				
				
			}
		}
		return temp;
		
		
	}
}
