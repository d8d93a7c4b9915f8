/*
 * Drags this transform horizontally with ClickJS input, keeping it between xAxixMin and xAxixMax,
 * and moves three background layers by scaled amounts so they travel at different speeds. A press
 * stores an origin and sets isPanning. While input is held, each frame turns the offset from that
 * origin into a step.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  MoveCamHorizontal : MonoBehaviour
{
	public GameObject bGTop;
	
	public GameObject bGLights;

	public GameObject bG;
	
	public float panSpeed;
	
	public float xAxixMin;
	
	public float xAxixMax;
	
	private Vector3 mouseOrigin;
	
	private bool isPanning;
	
	private Vector3 pos;
	
	private Vector3 move;
	
	public MoveCamHorizontal()
	{
		panSpeed = 4;
		xAxixMin = -5;
		xAxixMax = 5;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// A new press records the drag start, and isPanning stays set until ClickJS reports no
		// touch.
		if (ClickJS.isTouchedDown())
		{
			mouseOrigin = ClickJS.getPositionVector3(0);
			isPanning = true;
		}
		if (!ClickJS.isTouched())
		{
			isPanning = false;
		}
		if (isPanning)
		{
			// The offset is converted to viewport fractions, so it does not depend on screen size.
			// For example, pos.x 0.25 with panSpeed 4 gives move.x -1, which moves opposite to the
			// drag.
			pos = Camera.main.ScreenToViewportPoint((ClickJS.getPositionVector3(1) - mouseOrigin));
			// Panning applies only while the current x lies within the bounds.
			if (((this.transform.position.x >= xAxixMin) && (this.transform.position.x <= xAxixMax)))
			{
				move = -(new Vector3((pos.x * panSpeed), 0f, 0f));
				// Shorten the step so x lands exactly on the bound: at x 4.5 with move.x 1, move.x
				// becomes 0.5.
				if (((this.transform.position.x + move.x) > xAxixMax))
				{
					move.x = (xAxixMax - this.transform.position.x);
				}
				if (((this.transform.position.x + move.x) < xAxixMin))
				{
					move.x = (xAxixMin - this.transform.position.x);
				}
                this.transform.Translate(move);
        	    // Layers move by 1.1, 1.2 and 1/1.3 times the step.
        	    bG.transform.Translate(move*1.1f);
        		bGTop.transform.Translate(move*1.2f);
        		bGLights.transform.Translate(move/1.3f);
			}
		}
	}
}
