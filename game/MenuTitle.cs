/*
 * Draws the title menu on each GUI pass: a styled title label and three stacked buttons that load
 * the game, load the credits, or quit.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuTitle : MonoBehaviour
{
    public Font font;

    public int fontSize;

    public GUIStyle myStyle;

    public MenuTitle()
    {
        fontSize = 10;
    }

    [NonSerialized]
    public static string showText = "Phil's Saga";

    public virtual void OnGUI()
    {
        GUI.Label(new Rect(-60, 1, 900, 350), showText, myStyle);
        // GUI.Button returns true only on the pass where a click completes, so each click loads
        // the level once.
        if (GUI.Button(new Rect(350, 100, 75, 30), "Play"))
        {
            Application.LoadLevel("test1");
        }
        if (GUI.Button(new Rect(350, 150, 75, 30), "Credits"))
        {
            Application.LoadLevel("Credits");
        }
        if (GUI.Button(new Rect(350, 200, 75, 30), "Exit"))
        {
            Application.Quit();
        }
    }

    public virtual void Main()
    {
    }
}
