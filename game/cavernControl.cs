/*
 * Scrolls two cavern pieces left every frame, jumping each back to x = 150 once it passes -150.
 */
using System;
using UnityEngine;

[Serializable]
public class cavernControl : MonoBehaviour
{
	
	public Transform cavern1;
	public Transform cavern2;
	
	public void Start()
	{
	}
	
	public void Update()
	{
		Vector3 position1 = cavern1.localPosition;
		// The step is per frame, not per second, so 300 units take 600 frames at any frame rate.
		position1.x = position1.x - 0.5f;
		cavern1.localPosition = position1;
		Vector3 position2 = cavern2.localPosition;
		position2.x = position2.x - 0.5f;
		cavern2.localPosition = position2;
		if (!(cavern1.localPosition.x >= -150))
		{
			position1 = cavern1.localPosition;
			position1.x = 150;
			cavern1.localPosition = position1;
		}
		if (!(cavern2.localPosition.x >= -150))
		{
			position2 = cavern2.localPosition;
			position2.x = 150;
			cavern2.localPosition = position2;
		}
	}
	
}
