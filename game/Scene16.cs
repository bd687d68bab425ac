/*
 * A typewriter line for one speaker. Start starts TypeText, which adds showText to word one
 * character at a time with a pause and a sound after each. OnGUI draws word on each GUI pass, and
 * Update advances the scene on a left click.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene16 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene16()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Phil";
    }

    /// <summary>
    /// 33 characters, so about 1.65 s of typing at 0.05 s per character.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tI need to get to the afterlife.";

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
        // The array is a snapshot taken once, so the loop bound stays fixed even if showText is
        // reassigned mid-line.
        char[] _showText = showText.ToCharArray();
        int _showText_length = _showText.Length;
        while (i < _showText_length)
        {
            // The prefix in word is kept and the text grows after it, so the name is never
            // retyped.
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
        // Checked every frame, so typing need not finish first.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 17");
        }
    }

    public virtual void Main()
    {
    }
}
