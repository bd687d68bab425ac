/*
 * Shows a fixed credits line in a label with myStyle on each GUI pass; unlike the story cards,
 * nothing is typed.
 */
using System;
using UnityEngine;

[Serializable]
public class creds : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  25;
	public double letterPause =  0.05f;
	public AudioClip sound;
	private string word =  "We don't want to take credit for this mess.";
	public GUIStyle myStyle;
	
	public void OnGUI()
	{
		GUI.Label(new Rect(1,225,900,100), word, myStyle);
	}
	
	public void Update()
	{
		// A left-button press returns to "Menu".
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Menu");
		}
	}
	
}
