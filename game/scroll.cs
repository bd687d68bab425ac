/*
 * Caches the mesh at Start, then each frame shifts every UV along u by scrollSpeed times
 * deltaTime; at 0.1, a repeating texture loops every 10 s.
 */
using System;
using UnityEngine;

[Serializable]
public class scroll : MonoBehaviour
{
	
	public float scrollSpeed =  0.1f;
	private Mesh mesh;
	
	public void Start()
	{
		mesh = ((MeshFilter)transform.GetComponent(typeof(MeshFilter))).mesh;
	}
	
	public void Update()
	{
		SwapUVs();
	}
	
	public virtual void SwapUVs()
	{
		var uv =  mesh.uv;
		for (int i =  0; i < uv.Length; i += 1)
		{
			uv[i] += new Vector2((scrollSpeed * Time.deltaTime), 0);
		}
		mesh.uv = uv;
	}
	
}
