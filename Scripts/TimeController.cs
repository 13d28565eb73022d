/*
 * Each controller reports the engine's Time.deltaTime unchanged, whatever name it was made for.
 */
using UnityEngine;

public class TimeController
{
    public float dt
    {
        get { return Time.deltaTime; }
    }
}
