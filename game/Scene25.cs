/*
 * Shows a speaker name, then types showText beneath it one character at a time from the coroutine
 * that Start launches. OnGUI draws the current word, and a left click in Update loads the
 * following scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene25 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene25()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Phil";
    }

    /// <summary>
    /// 32 characters, so about 1.6 s before the whole line is visible.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tAlright not to get to my Tomb.";

    public virtual void OnGUI()
    {
        // Redrawn on every GUI pass, so each appended character shows on the next repaint.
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
                // With no clip assigned, the check fails and only the text advances.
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
            // LoadLevel replaces the scene at once and ends the typing coroutine.
            Application.LoadLevel("Scene 26");
        }
    }

    public virtual void Main()
    {
    }
}
