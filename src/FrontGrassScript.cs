/*
 * Moves one grass piece along its local x axis each physics step, at the speed the
 * FrontGrassSpanner had when the piece started, and destroys the piece once its world x goes past
 * 11.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class FrontGrassScript : UnityEngine.MonoBehaviour
{
    public float moveSpeed;
    public FrontGrassScript()
    {
        moveSpeed = 0.1f;
    }
    public virtual void Start()
    {
        moveSpeed = ((GrassSpannerScript)UnityEngine.GameObject.Find("FrontGrassSpanner").GetComponent(typeof(GrassSpannerScript))).moveSpeed;
    }
    public virtual void FixedUpdate()
    {
        this.transform.Translate(new UnityEngine.Vector3(moveSpeed, 0, 0));
        if (!(this.transform.position.x <= 11))
            UnityEngine.Object.Destroy(this.gameObject);
    }
}
