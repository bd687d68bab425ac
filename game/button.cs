/*
 * Draws Play, Credits and Exit buttons stacked 50 pixels apart; a click loads "test1" or
 * "Credits", or quits.
 */
using System;
using UnityEngine;

[Serializable]
public class button : MonoBehaviour
{
	
	public void OnGUI()
	{
		if (GUI.Button(new Rect(350,100,75,30), "Play"))
		{
			Application.LoadLevel("test1");
		}
		if (GUI.Button(new Rect(350,150,75,30), "Credits"))
		{
			Application.LoadLevel("Credits");
		}
		if (GUI.Button(new Rect(350,200,75,30), "Exit"))
		{
			Application.Quit();
		}
	}
	
}
