/*
 * Types Phil's shout under his name. Start launches TypeText, which grows word one character at a
 * time. OnGUI draws word in a fixed 900 by 100 rect at y 225 using myStyle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene32 : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  25;
	/// <summary>
	/// Stored as a double but cast to float for each WaitForSeconds, so 0.05 gives a 0.05 s pause
	/// after each character.
	/// </summary>
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tNOOOOOOOOO!";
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
			// WaitForSeconds runs on scaled time, so a Time.timeScale of zero stops the typing.
			yield return new WaitForSeconds((float)letterPause);
			x++;
		}
	}
	
	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Scene 33");
		}
	}
	
}
