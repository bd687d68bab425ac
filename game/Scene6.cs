/*
 * Types the Peasant cat's greeting. Start launches TypeText, which appends showText to word a
 * character at a time with an optional click, while OnGUI keeps drawing word. A left click loads
 * "Scene 7".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene6 : MonoBehaviour
{
	
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tHello Pharaoh.";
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
		int x =  0;
		// 16 characters at 0.05 s take 0.8 s, then the coroutine ends.
		char[] _showText = showText.ToCharArray();
		int _showText_length = _showText.Length;
		while (x < _showText_length)
		{
			// Because word grows one character per step, OnGUI shows the name plus exactly the
			// characters typed so far.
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
			Application.LoadLevel("Scene 7");
		}
	}
	
}
