/*
 * Shows the speaker name held in word and types showText after it from a coroutine started in
 * Start. OnGUI displays the growing string, and a left click in Update loads the following scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scene21 : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Scene21()
    {
        fontSize = 25;
        letterPause = 0.05f;
        // Inspector values saved with the scene replace these constructor defaults.
        word = "Guards";
    }

    /// <summary>
    /// 12 characters, typed in about 0.6 s.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tWhat the..";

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
            // Each character is added once in order, so the finished label is the name followed by
            // the whole of showText.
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
            // A click loads the next scene and destroys this object together with its running
            // coroutine.
            Application.LoadLevel("Scene 22");
        }
    }

    public virtual void Main()
    {
    }
}
