/*
 * Narration card: OnGUI draws word, which starts as the speaker name. The TypeText coroutine from
 * Start appends one character of showText per letterPause and plays sound if it is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scene3 : MonoBehaviour
{
	
	public Font font;
	public int fontSize =  25;
	public double letterPause =  0.05f;
	public AudioClip sound;
	[NonSerialized]
	public static string showText =  "\n\tPhil then wakes up remembering that he is actually a\n\tpharaoh that failed to go to the afterlife, and has been\n\treincarnated as cat.";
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
			// A left click loads "Scene 4", even while the text is still typing.
			Application.LoadLevel("Scene 4");
		}
	}
	
}
