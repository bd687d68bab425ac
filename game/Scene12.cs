/*
 * Types a one-word line after the speaker name stored in word. Start launches the TypeText
 * coroutine, OnGUI draws word in a fixed styled label, and a left click in Update loads the next
 * scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene12 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene12()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "All";
    }

    /// <summary>
    /// 8 characters: the first is a line break and the second a tab, so the visible word starts
    /// appearing only on the third step, 0.1 s in. The whole line takes 0.4 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tScream";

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
            // word is a string, so the runtime addition appends the character as text.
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
        // True on the frame of a press, so the scene can be left before typing ends.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 13");
        }
    }

    public virtual void Main()
    {
    }
}
