using System;
using Boo.Lang.Runtime;

/// <summary>
/// Turns toward the shot while a ball exists, then clears the rotation's x and y quaternion
/// components every frame.
/// </summary>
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
        int resetX = 0;
        UnityEngine.Quaternion rotationX = this.transform.rotation;
        int resetY;
        UnityEngine.Quaternion rotationY;
        float assignedX;
        // Raw quaternion components are zeroed without renormalizing, so the result is not a unit
        // quaternion.
        rotationX.x = assignedX = resetX;
        UnityEngine.Quaternion appliedX;
        this.transform.rotation = appliedX = rotationX;
        resetY = 0;
        rotationY = this.transform.rotation;
        float assignedY;
        rotationY.y = assignedY = resetY;
        UnityEngine.Quaternion appliedY;
        this.transform.rotation = appliedY = rotationY;
    }
    public virtual void BallGenerated(bool @bool)
    {
        bool generatedValue = true;
        if (@bool == generatedValue)
        {
            ballGenerated = true;
            // The target is the first object tagged "Shot". If there is none, target is null and
            // the Update LookAt would fail.
            target = UnityEngine.GameObject.FindGameObjectWithTag("Shot");
        }
        if (!@bool)
            ballGenerated = false;
    }
}
