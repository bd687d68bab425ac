/*
 * Types a one-line reply after the speaker name in word, one character per letterPause seconds,
 * from a coroutine launched by Start. OnGUI repaints the label each pass, and a left click loads
 * the next scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene17 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene17()
    {
        fontSize = 25;
        letterPause = 0.05f;
        // word starts as the name alone, and TypeText appends the spoken line after it.
        word = "Preist cat";
    }

    /// <summary>
    /// 18 characters, so the line completes in about 0.9 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tI will help you.";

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
            // Skipped when no clip is set, so silent typing works the same way.
            if (sound)
            {
                audio.PlayOneShot(sound);
            }
            // Each character is followed by its own wait, so the 18 characters give 18 waits.
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        // This is true on the frame of a press, so a click can leave the scene mid-line.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 18");
        }
    }

    public virtual void Main()
    {
    }
}
