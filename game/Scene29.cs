/*
 * Shows the speaker name, then types the line below it one character at a time. The TypeText
 * coroutine builds word, and OnGUI draws it on each GUI pass; a click moves on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene29 : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  25;
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tNOPE!";
	private string word =  "Anubis";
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
			// letterPause is stored as a double and cast back to float; here 7 characters at 0.05
			// s finish in 0.35 s.
			yield return new WaitForSeconds((float)letterPause);
			x++;
		}
	}
	
	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// Goes on to "Scene 30"; that name must be in the build list.
			Application.LoadLevel("Scene 30");
		}
	}
	
}
