/*
 * Types a short exclamation under a speaker name. TypeText, started from Start, appends showText
 * to word one character per letterPause seconds. OnGUI paints word in a fixed label, and a left
 * click loads the next scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene24 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene24()
    {
        fontSize = 25;
        letterPause = 0.05f;
        // Each scene class sets its own speaker name here, and TypeText never changes this prefix.
        word = "Guard 1";
    }

    /// <summary>
    /// The leading \n\t puts the exclamation on an indented line below the name.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tAhhhhhhhh!";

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
                audio.PlayOneShot(sound);
            }
            // The float cast turns the stored double back into the 0.05 s wait used after each
            // character.
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        // True on the frame of a press, so typing can be skipped with a click.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 25");
        }
    }

    public virtual void Main()
    {
    }
}
