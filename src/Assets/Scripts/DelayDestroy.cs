/*
 * Deactivates its object, rather than destroying it, delay seconds after each enable.
 */
using UnityEngine;

[System.Serializable]
public class DelayDestroy : MonoBehaviour
{
	public float delay;
	
	public virtual void OnEnable (){
		Invoke("CallItHere",delay);
	}	
	
	
	public virtual void  CallItHere (){
		gameObject.SetActive(false);
	}
}
