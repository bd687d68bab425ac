/*
 * Types two lines of narration under the name, one character per letterPause via TypeText, with
 * OnGUI drawing word on each pass, and loads "Scene 8" on a left click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene7 : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  2;
	/// <summary>
	/// Seconds waited per character; at 5, ten characters take 50 s, so typing the full line takes
	/// minutes unless a click leaves first.
	/// </summary>
	public double letterPause =  5;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tThe reason the other cat knows. Ahhh! screw it. I’m not\n\tpaid enough for this.";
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
			Application.LoadLevel("Scene 8");
		}
	}
	
}
