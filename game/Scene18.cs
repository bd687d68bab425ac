/*
 * Dialogue scene: the Start coroutine appends showText to the speaker name in word one character
 * at a time, OnGUI draws the result with myStyle, and Update loads the following scene when the
 * left button is pressed.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene18 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene18()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Warrior cat";
    }

    /// <summary>
    /// 46 characters, the longest single line among these short scenes, at about 2.3 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tPharoh it is dangerous up ahead I will help.";

    public virtual void OnGUI()
    {
        // The label's 100 px height has to fit the name line plus the indented line.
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
                // PlayOneShot lets overlapping clips finish, so a sound longer than 0.05 s layers
                // with the next one.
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
            // LoadLevel swaps in the next scene, which ends this object's typing.
            Application.LoadLevel("Scene 19");
        }
    }

    public virtual void Main()
    {
    }
}
