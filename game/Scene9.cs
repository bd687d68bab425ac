/*
 * Types the Peasant cat's line under the name. Start begins TypeText, which appends one character
 * of showText to word per letterPause and plays the click clip if one is set, while OnGUI redraws
 * word on every GUI pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene9 : MonoBehaviour
{
	
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tDon’t worry I help you.";
	private string word =  "Peasant cat";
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
		// x indexes the next character, and the coroutine ends once x reaches the array length.
		int x =  0;
		// 25 characters at 0.05 s take 1.25 s to type.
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
		// The left button loads "Scene 10" on the frame it goes down.
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Scene 10");
		}
	}
	
}
