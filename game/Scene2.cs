/*
 * Types a narrator line under the speaker name: Start runs the TypeText coroutine, which adds one
 * character of showText to word per pause. OnGUI redraws word each pass, and a left click loads
 * the next scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene2 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene2()
    {
        fontSize = 25;
        letterPause = 0.05f;
        // TypeText only appends, so the label always begins with this name.
        word = "Narrator";
    }

    /// <summary>
    /// 36 characters, so about 1.8 s to type at 0.05 s per character.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tA soccer ball hit him in the head.";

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
                // The audio shortcut uses the AudioSource on this GameObject to play the clip once
                // per character.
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
            // The load happens immediately, even mid-line, and destroys this scene's objects.
            Application.LoadLevel("Scene 3");
        }
    }

    public virtual void Main()
    {
    }
}
