using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Shows the line in showText one character at a time in a fixed label, and reloads a level when
/// the left mouse button is pressed.
/// </summary>
[Serializable]
public class a : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public a()
    {
        fontSize = 10;
        // This is the delay in seconds between letters. A value set in the inspector replaces this
        // default.
        letterPause = 5;
        word = string.Empty;
    }

    [NonSerialized]
    public static string showText = "Boatdriver\n See ya later cat. HAHAHAHAHA.";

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
            // Characters are appended to word, so the label grows by one letter per step. word
            // starts empty, so no speaker name comes before the text.
            word = RuntimeServices.op_Addition(word, _showText[i]);
            if (sound)
            {
                audio.PlayOneShot(sound);
            }
            // The wait comes after each letter, so the first letter shows at once and each later
            // one follows letterPause seconds after the one before.
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        // GetMouseButtonDown is true on the frame of a press, so a press acts even while the
        // text is still typing.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel(string.Empty);
        }
    }

    public virtual void Main()
    {
    }
}
