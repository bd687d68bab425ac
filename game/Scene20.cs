/*
 * A typewriter dialogue line: Start launches TypeText to append showText to word one character at
 * a time, OnGUI draws word in a fixed rectangle, and Update loads the next scene on a left click.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene20 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene20()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Phil";
    }

    /// <summary>
    /// 9 characters: the line break and tab come first, then "Charge!", so the whole line appears
    /// in about 0.45 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tCharge!";

    public virtual void OnGUI()
    {
        // The label has no state of its own and simply reflects word as the coroutine grows it.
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
        // The length is read once from the copied array, and the loop indexes only within it.
        int _showText_length = _showText.Length;
        while (i < _showText_length)
        {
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
        // True on the frame of a press, so the scene can end before typing finishes.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 21");
        }
    }

    public virtual void Main()
    {
    }
}
