/*
 * Spawns grass pieces at its own x position on a self-rescheduling timer with random delays. Once
 * a second it lowers the speed that new pieces copy and widens the spawn interval. Each piece
 * reads moveSpeed only once, in its Start, so changes affect only pieces spawned later.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class GrassSpannerScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject grass;
    public float spawnMin;
    public float spawnMax;
    public UnityEngine.Vector3 spawnPosition;
    public float moveSpeed;
    public float minSpeed;
    public float speedDecrease;
    public GrassSpannerScript()
    {
        spawnMin = 1f;
        spawnMax = 2f;
        moveSpeed = 0.045f;
        minSpeed = 0.1f;
        speedDecrease = 0.01f;
    }
    public virtual void Start()
    {
        Spawn();
        InvokeRepeating("DecreaseMoveSpeed", 1, 1);
        InvokeRepeating("IncreaseSpanningTime", 1, 1);
    }
    public virtual void Spawn()
    {
        UnityEngine.Object.Instantiate(grass,
                                       new UnityEngine.Vector3(this.transform.position.x, spawnPosition.y, spawnPosition.z),
                                       UnityEngine.Quaternion.identity);
        // The float Range includes both ends, so with the defaults the next spawn comes 1 to 2
        // seconds later.
        Invoke("Spawn", UnityEngine.Random.Range(spawnMin, spawnMax));
    }
    public virtual void DecreaseMoveSpeed()
    {
        // With the defaults, 0.045 is already below minSpeed 0.1, so nothing changes until the
        // inspector sets other values.
        if (!(moveSpeed <= minSpeed))
            moveSpeed = moveSpeed - speedDecrease;
    }
    public virtual void IncreaseSpanningTime()
    {
        // Starting from 1 and 2, the two bounds grow by 0.05 and 0.055 each second and stop after
        // about ten calls, near 1.5 and 2.55.
        if (!(spawnMin >= 1.5f) && !(spawnMax >= 3))
        {
            spawnMin = spawnMin + 0.05f;
            spawnMax = spawnMax + 0.055f;
        }
    }
}
