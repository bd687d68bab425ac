/*
 * Shows a speaker name, then types showText after it one character at a time from a coroutine
 * started in Start. OnGUI draws the growing word string in a fixed label, and a left click loads
 * the next scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Sceen15 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Sceen15()
    {
        fontSize = 25;
        letterPause = 0.05f;
        // Inspector values saved with the scene replace these defaults. word must start as the
        // name because TypeText only appends to it.
        word = "Preist cat";
    }

    /// <summary>
    /// 35 characters, so with the leading line break the full line appears after about 1.75 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tHello pharoah how may I help you?";

    public virtual void OnGUI()
    {
        GUI.Label(new Rect(1, 225, 900, 100), word, myStyle);
    }

    public virtual void Start()
    {
        StartCoroutine_Auto(TypeText());
    }

    public virtual IEnumerator TypeText()
    {
        int i = 0;
        char[] _showText = showText.ToCharArray();
        int _showText_length = _showText.Length;
        while (i < _showText_length)
        {
            // Each step builds a new string from word plus one character.
            word = RuntimeServices.op_Addition(word, _showText[i]);
            if (sound)
            {
                audio.PlayOneShot(sound);
            }
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        // This is true on the frame of a press, so a click can cut the typing short.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 16");
        }
    }

    /// <summary>
    /// Empty, and not called anywhere in this class.
    /// </summary>
    public virtual void Main()
    {
    }
}
