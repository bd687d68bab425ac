/*
 * Shows the speaker name and types the line beneath it. Start runs TypeText, which adds one
 * character of showText to word per pause, and OnGUI draws word.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene31 : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  25;
	public double letterPause =  0.05f;
	public AudioClip sound;
	/// <summary>
	/// Static, so it is not set in the Inspector; the 20 characters at 0.05 s each take 1.0 s.
	/// </summary>
	[NonSerialized]
	public static string showText =  "\n\tYes I beat Anubis.";
	private string word =  "Phil";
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
		if (Input.GetMouseButtonDown(0))
		{
			// Goes on to "Scene 32", the next scene of the story.
			Application.LoadLevel("Scene 32");
		}
	}
	
}
