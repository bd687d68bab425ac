/*
 * While inside a trigger tagged "platform", this object becomes its child and moves with it;
 * leaving unparents it to the scene root.
 */
using System;
using UnityEngine;

[Serializable]
public class sticky : MonoBehaviour
{
	
	public void Start()
	{
	}
	
	public void Update()
	{
	}
	
	public void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag ==  "platform")
		{
			transform.parent = other.transform;
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag ==  "platform")
		{
			transform.parent = null;
		}
	}
	
}
