/*
 * Holds amplitude, speed and y0 as Inspector fields; Start and Update run nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class boatRocking : MonoBehaviour
{
	
	public double amplitude =  0.1f;
	public float speed =  0.1f;
	public double y0;
	
	public void Start()
	{
	}
	
	public void Update()
	{
	}
	
}
