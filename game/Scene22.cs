/*
 * Types a guard's line after the speaker name. The coroutine begun in Start appends showText to
 * word one character at a time with a sound and a pause each. OnGUI draws word, and a left click
 * moves on to the next scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene22 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene22()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Guard 1";
    }

    /// <summary>
    /// 31 characters, so about 1.55 s to type in full.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tThere are so many cats! Ahhh!";

    public virtual void OnGUI()
    {
        // Fixed pixel coordinates, so the label's position does not change with screen size.
        GUI.Label(new Rect(1, 225, 900, 100), word, myStyle);
    }

    public virtual void Start()
    {
        StartCoroutine_Auto(TypeText());
    }

    public virtual IEnumerator TypeText()
    {
        int i = 0;
        // The characters are copied once, so the loop is not affected if showText is changed
        // elsewhere mid-line.
        char[] _showText = showText.ToCharArray();
        int _showText_length = _showText.Length;
        while (i < _showText_length)
        {
            word = RuntimeServices.op_Addition(word, _showText[i]);
            if (sound)
            {
                audio.PlayOneShot(sound);
            }
            // The wait is scaled game time, so the typing pauses if the time scale is zero.
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        // True on the frame the button goes down, so a press can cut typing short.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 23");
        }
    }

    public virtual void Main()
    {
    }
}
