/*
 * Dialogue typewriter: TypeText, started in Start, appends each character of showText to the
 * speaker name in word and waits letterPause seconds between them. OnGUI shows word, and a left
 * click loads the next scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene13 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene13()
    {
        fontSize = 25;
        letterPause = 0.05f;
        word = "Phil";
    }

    /// <summary>
    /// 26 characters, so about 1.3 s to type at the default pause.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tI need to go to my tomb.";

    public virtual void OnGUI()
    {
        // myStyle is drawn as set in the inspector, so the font and size come from that style.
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
            // LoadLevel replaces the current scene, so this object and its coroutine are destroyed
            // along with it.
            Application.LoadLevel("Scene 14");
        }
    }

    public virtual void Main()
    {
    }
}
