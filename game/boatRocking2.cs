/*
 * Each physics step lifts the rigidbody at an offset point, pushing harder the deeper that point
 * sits.
 */
using System;
using UnityEngine;

[Serializable]
public class boatRocking2 : MonoBehaviour
{
	
	public float waterLevel;
	public float floatHeight;
	public Vector3 buoyancyCentreOffset;
	public float bounceDamp;
	
	public void FixedUpdate()
	{
		var actionPoint =  (transform.position + transform.TransformDirection(buoyancyCentreOffset));
		// floatHeight must be nonzero; 0.5 above water with floatHeight 2 gives 0.75, and a result
		// of 0 or less applies no force.
		var forcefactor =  (1 - ((actionPoint.y - waterLevel) / floatHeight));
		if (!(forcefactor <= 0))
		{
			var uplift =  ((-Physics.gravity) * (forcefactor - (rigidbody.velocity.y * bounceDamp)));
			rigidbody.AddForceAtPosition(uplift, actionPoint);
		}
	}
	
}
