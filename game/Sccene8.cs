/*
 * Types one line of dialogue under a speaker name. Start launches TypeText, which appends showText
 * to word one character per letterPause seconds. OnGUI redraws word on every pass so the label
 * grows, and a left click loads the next scene.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Sccene8 : MonoBehaviour
{
    public double letterPause;

    public AudioClip sound;

    private string word;

    public GUIStyle myStyle;

    public Sccene8()
    {
        letterPause = 0.05f;
        word = "Phil";
    }

    /// <summary>
    /// The leading \n\t keeps the speaker name on its own line and indents the text below it. Its
    /// 28 characters take about 1.4 s at 0.05 s each.
    /// </summary>
    [NonSerialized]
    public static string showText = "\n\tWell we lost our Narrator.";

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
                audio.PlayOneShot(sound);
            }
            yield return new WaitForSeconds((float) letterPause);
            i++;
        }
    }

    public virtual void Update()
    {
        // This is checked every frame, so clicking the button skips the rest of the typing.
        if (Input.GetMouseButtonDown(0))
        {
            // Loading replaces the scene, which destroys this object and stops TypeText with it.
            Application.LoadLevel("Scene 9");
        }
    }

    public virtual void Main()
    {
    }
}
