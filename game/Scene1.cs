/*
 * Dialogue scene that types showText after the speaker name held in word. Start runs TypeText as a
 * coroutine, OnGUI draws word with myStyle on each GUI pass, and Update loads the next scene on a
 * left click.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene1 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene1()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Narrator";
    }

    /// <summary>
    /// This line contains three \n\t pairs, so the text appears as three indented lines beneath the
    /// speaker name.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tThis is a story about Phil. Phil is a cat. Yes a cat. One\n\tday Phil was minding his own business walk around his\n\tdomain when suddenly.";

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
        // The characters are copied when typing begins, so changing the static showText later does
        // not alter a line that is already typing.
        char[] _showText = showText.ToCharArray();
        int _showText_length = _showText.Length;
        while (i < _showText_length)
        {
            word = RuntimeServices.op_Addition(word, _showText[i]);
            if (sound)
            {
                // PlayOneShot layers each clip on the AudioSource, so one character's sound does
                // not cut off the previous one.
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
            // A press loads the next scene at once, whether or not typing has finished.
            Application.LoadLevel("Scene 2");
        }
    }

    public virtual void Main()
    {
    }
}
