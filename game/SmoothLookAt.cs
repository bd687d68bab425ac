/*
 * Each frame after movement, moves the camera to a fixed offset from the target, then turns it
 * toward a point above the target, either easing with Slerp or snapping with LookAt.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
[System.Serializable]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping = 6.0f;
    public bool smooth = true;

    public virtual void LateUpdate()
    {
        if (target)
        {
            if (smooth)
            {
                Quaternion rotation;
                
                // Each axis is copied, changed and written back because transform.position returns
                // a struct copy that can't be edited in place.
                Vector3 bias_z = transform.position;
                bias_z.z = target.position.z;
                transform.position = bias_z;
                
                Vector3 bias_y = transform.position;
                bias_y.y = target.position.y + 5;
                transform.position = bias_y;
                
                Vector3 bias_x = transform.position;
                bias_x.x = target.position.y + 15;
                transform.position = bias_x;
                rotation = Quaternion.LookRotation(target.position - transform.position + new Vector3(0,5,0));
                // Each frame turns a fraction deltaTime * damping of the remaining angle; at 60
                // fps with damping 6 that is 0.1.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                transform.LookAt(target);
            }
        }
    }
    
    public virtual void Start()
    {
        // Freezing rotation stops physics from turning the object against the scripted rotation.
        if (rigidbody)
            rigidbody.freezeRotation = true;
    }
    
    public SmoothLookAt()
    {
        damping = 6.0f;
        smooth = true;
    }
}
