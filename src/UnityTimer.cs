using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a callback once after a delay, on a coroutine of its owner (so it stops with the owner).
/// </summary>
public static class UnityTimer
{
    public static Coroutine Start(MonoBehaviour owner, float fDelay, Action callback)
    {
        if (owner == null || callback == null)
        {
            return null;
        }
        return owner.StartCoroutine(Run(fDelay, callback));
    }

    static IEnumerator Run(float fDelay, Action callback)
    {
        yield return new WaitForSeconds(fDelay);
        callback();
    }
}
