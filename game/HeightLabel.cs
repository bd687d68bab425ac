/*
 * Shows the target's world Y position as a text label in the top-left screen corner on each GUI
 * pass.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HeightLabel : MonoBehaviour
{
    public Transform target;

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.Label(new Rect(10, 10, 100, 100),target.position.y.ToString());
    
    }
}
