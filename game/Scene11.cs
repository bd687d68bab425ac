/*
 * Shows a speaker name and then types a short reply beneath it. TypeText, started from Start, adds
 * one character of showText to word per pause. OnGUI displays word, and Update changes scene on a
 * left click.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene11 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene11()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Strategist cat";
    }

    /// <summary>
    /// 24 characters, so about 1.2 s of pauses in total.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tYes. Yes. Very useful.";

    public virtual void OnGUI()
    {
        // The rectangle is in screen pixels from the top-left, so the label sits 225 px down and
        // spans 900 by 100 px.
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
                audio.PlayOneShot(sound);
            }
            // The pause comes after every character, including the last one, so the final wait
            // only delays the end of the coroutine.
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 12");
        }
    }

    public virtual void Main()
    {
    }
}
