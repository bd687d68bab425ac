/*
 * Prints a two-line speech under its speaker's name by appending showText to word character by
 * character in a coroutine. OnGUI repaints the label each pass, and a left click moves to the
 * following scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene10 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene10()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Peasant cat";
    }

    /// <summary>
    /// Two \n\t pairs split the speech into two indented lines below the name.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tPharaoh there is a great stategist that lives here.\n\tHe could be useful.";

    /// <summary>
    /// OnGUI can run several times per frame, and each run draws word as it currently stands.
    /// </summary>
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
            // Unity's object check is false when no clip is assigned, so typing still runs
            // silently.
            if (sound)
            {
                audio.PlayOneShot(sound);
            }
            // The double is cast to float here, so the 0.05f stored in it comes back as exactly
            // 0.05f.
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    /// <summary>
    /// GetMouseButtonDown is true on the frame of a press only, so typing can be skipped.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 11");
        }
    }

    public virtual void Main()
    {
    }
}
