/*
 * Dialogue typewriter: TypeText, started in Start, appends each character of showText to the
 * speaker name in word with a pause after it. OnGUI displays word with myStyle, and Update loads
 * the next scene when the left button is pressed.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene26 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene26()
    {
        fontSize = 25;
        letterPause = 0.05f;
        // Inspector values saved with the scene override this starting name.
        word = "Phil";
    }

    /// <summary>
    /// 14 characters, two of them the line break and tab, so the line takes about 0.7 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tWhere  am I?";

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
            // The string grows by one character per step, and OnGUI picks up the new value on its
            // next pass.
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
        // True on the frame of a press, so a click can leave before typing ends.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Scene 27");
        }
    }

    public virtual void Main()
    {
    }
}
