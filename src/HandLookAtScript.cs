/*
 * Turns a hand toward the object tagged Shot while tracking is on, and limits its rotation to the
 * z axis.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class HandLookAtScript : UnityEngine.MonoBehaviour
{
    public bool ballGenerated;
    public UnityEngine.GameObject target;
    public HandLookAtScript()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (ballGenerated)
            this.transform.LookAt(target.transform, UnityEngine.Vector3.forward);
        // This runs every frame, even when not tracking. Zeroing the x and y parts of the
        // quaternion leaves only z and w, which removes any tilt that LookAt gave about x and y.
        UnityEngine.Quaternion rotationX = this.transform.rotation;
        rotationX.x = 0;
        this.transform.rotation = rotationX;
        UnityEngine.Quaternion rotationY = this.transform.rotation;
        rotationY.y = 0;
        this.transform.rotation = rotationY;
    }
    public virtual void BallGenerated(bool generated)
    {
        if (generated)
        {
            ballGenerated = true;
            // Looks up an object tagged Shot only at the moment of this call, so a later shot
            // needs another call.
            target = UnityEngine.GameObject.FindGameObjectWithTag("Shot");
        }
        if (!generated)
            ballGenerated = false;
    }
}
