/*
 * Types a line of dialogue under a speaker name one character at a time. Start runs TypeText,
 * which appends to word, and OnGUI draws word on every GUI pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene27 : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  25;
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tWelcome To the trip to the afterlife.";
	private string word =  "Boatdriver";
	public GUIStyle myStyle;
	
	public void OnGUI()
	{
		GUI.Label(new Rect(1,225,900,100), word, myStyle);
	}
	
	public void Start()
	{
		StartCoroutine(TypeText());
	}
	
	public IEnumerator TypeText()
	{
		int x =  0;
		char[] _showText = showText.ToCharArray();
		int _showText_length = _showText.Length;
		while (x < _showText_length)
		{
			word += _showText[x];
			if (sound)
			{
				audio.PlayOneShot(sound);
			}
			yield return new WaitForSeconds((float)letterPause);
			x++;
		}
	}
	
	public void Update()
	{
		// GetMouseButtonDown is true on the frame of a press, so a click during typing skips
		// straight to "Scene 28".
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Scene 28");
		}
	}
	
}
