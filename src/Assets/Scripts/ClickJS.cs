using UnityEngine;
using System;

[System.Serializable]
public class ClickJS : MonoBehaviour
{
		public virtual void  Start (){
	
	
	}
	
	
	public virtual void  Update (){
	}
	
	
	public static float  getMWidth ( float pWidth  ){
		float percent;
		percent=((pWidth)*100f)/(1280);
		return (percent/100f)*Screen.width;
	}
	
	[System.NonSerialized]
	private static Vector2 vector2D_getPositonVector2;
	
	public static bool  isTouched (){
		return (Input.touchCount==1) ? true : false;
	}
	
	public static Vector2 getPositionVector2(Camera camera)
	{
		if(Input.touchCount==1)
		{
			
			Vector3 temp_vector3 = camera.ScreenToWorldPoint(Input.mousePosition) ;
			Vector2 temp_vector2 = new Vector2(temp_vector3.x,temp_vector3.y);
			return temp_vector2;
		}
		
		
		return vector2D_getPositonVector2;
		
	}
	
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
		bool temp;
		
		temp=false;
		
		if(Input.touchCount==1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began )
			{
				
				Vector3 temp_vector3_ = camera.ScreenToWorldPoint(Input.GetTouch(0).position) ;
				Vector2 temp_vector2_ = new Vector2(temp_vector3_.x,temp_vector3_.y);
				if(collider2D==Physics2D.OverlapPoint(temp_vector2_ )){
					temp=true;
				}
				else
					temp=false;
				
				
			}
		}
		return temp;
		
		
	}
	
	
	public virtual void  Main (){}
}
