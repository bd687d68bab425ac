/*
 * Shows a speaker name and types its line beneath one character at a time. The coroutine from
 * Start grows word, OnGUI paints the current word in a fixed label, and the next scene loads on a
 * left click.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene14 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene14()
    {
        // These are defaults only: inspector values saved with the scene override them after
        // construction.
        fontSize = 25;
        letterPause = 0.05f;
        word = "Strategist cat";
    }

    [NonSerialized]
    public static string showText = "\n\tI will follow.";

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
            // letterPause is read on each step, so changing it in the inspector during play
            // changes the speed of the remaining characters.
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        // Press polling means any click during typing skips ahead.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 15");
        }
    }

    public virtual void Main()
    {
    }
}
