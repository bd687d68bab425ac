/*
 * Shows a speaker name and types a one-word reply below it. TypeText, launched by Start, appends
 * characters of showText to word with a pause after each. OnGUI draws word, and a left click
 * changes scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene19 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene19()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Phil";
    }

    /// <summary>
    /// 7 characters: the line break, the tab and "Fine.". That is 0.35 s in all, with the word
    /// itself appearing over the last 0.25 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tFine.";

    public virtual void OnGUI()
    {
        // OnGUI keeps drawing after typing ends, so the finished line stays on screen until the
        // scene changes.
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
            // Concatenation makes a new string on each step, which is cheap for lines this short.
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
        // True on the frame of a press, so a click can skip the rest of the typing.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 20");
        }
    }

    public virtual void Main()
    {
    }
}
