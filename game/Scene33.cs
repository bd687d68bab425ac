/*
 * Final dialogue card: TypeText, started in Start, appends showText to the speaker name letter by
 * letter while OnGUI draws it, and a click loads the "Credits" scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene33 : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  25;
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tSee ya later cat. HAHAHAHAHA.";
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
			// The clip plays only when sound is assigned, once per character, so 31 characters
			// give 31 plays over about 1.55 s.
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
			Application.LoadLevel("Credits");
		}
	}
	
}
