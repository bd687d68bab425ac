/*
 * Dialogue scene for one speaker: Start runs TypeText, which grows word from the speaker name by
 * one character of showText per pause. OnGUI renders word each pass, and Update loads the next
 * scene on a left click.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene23 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene23()
    {
        fontSize = 25;
        letterPause = 0.05f;
        // word holds the prefix that the typed text is appended to.
        word = "Guard 2";
    }

    /// <summary>
    /// 22 characters, so the line is typed in about 1.1 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tThere is only a few.";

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
            word = RuntimeServices.op_Addition(word, _showText[i]);
            if (sound)
            {
                // Plays once per character, newline and tab included, so the first two clicks of
                // sound come before any visible text.
                audio.PlayOneShot(sound);
            }
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 24");
        }
    }

    public virtual void Main()
    {
    }
}
