/*
 * Sets the Animator speed to 1, 1.2 or 1.4 at random, because integer Range(0, 3) yields 0 to 2.
 * Each ZhangyuChushouEnd call rolls again.
 */
using System;
using UnityEngine;

public class AnimatorSpeedChange : MonoBehaviour
{
    private Animator _controller;
    private float[] animtorSpeeds = { 1f, 1.2f, 1.4f };

    void Start()
    {
        _controller = base.gameObject.GetComponent<Animator>();
        if (_controller == null)
        {
            return;
        }

        SetAnimtorSpeed();


    }

    public void ZhangyuChushouEnd()
    {
        SetAnimtorSpeed();
    }

    private void SetAnimtorSpeed()
    {
        _controller.speed = animtorSpeeds[UnityEngine.Random.Range(0, 3)];
    }
    
}
