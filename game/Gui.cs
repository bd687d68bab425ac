/*
 * Turns a GUIText's preset text into a typewriter effect: Start moves the text into word and
 * blanks the display, then the TypeText coroutine adds it back one character at a time and plays
 * sound for each character.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Gui : MonoBehaviour
{
    public int letterPause;

    public AudioClip sound;

    private object word;

    public Gui()
    {
        letterPause = 5;
    }

    public virtual void Start()
    {
        // This must run before the text is blanked on the next line, or there would be nothing
        // left to type.
        word = guiText.text;
        guiText.text = string.Empty;
        StartCoroutine_Auto(TypeText());
    }

    public virtual IEnumerator TypeText()
    {
        IEnumerator iterator = UnityRuntimeServices.GetEnumerator(UnityRuntimeServices.Invoke(word, "ToCharArray", new object[0], typeof(MonoBehaviour)));
        while (iterator.MoveNext())
        {
            object letter = iterator.Current;
            guiText.text = (string) RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", guiText.text, letter), typeof(string));
            UnityRuntimeServices.Update(iterator, letter);
            if (sound)
            {
                audio.PlayOneShot(sound);
            }
            // letterPause counts whole seconds, so with the default of 5 a two-character text
            // spends ten seconds in pauses.
            yield return new WaitForSeconds(letterPause);
        }
    }

    public virtual void Main()
    {
    }
}
