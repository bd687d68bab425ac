/*
 * Narrator card that types two lines of text under the name, one character per letterPause in
 * TypeText, while OnGUI draws the growing word; a click loads "Scene 6".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene5 : MonoBehaviour
{
	
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tI just said that you stupid feline. Gez how about you\n\tjust narrate the story yourself.";
	private string word =  "Narrator";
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
			// Characters are taken in order by index x, so the embedded \n\t pairs break and
			// indent each line as it appears.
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
			Application.LoadLevel("Scene 6");
		}
	}
	
}
