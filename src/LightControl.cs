/*
 * Cycles a Light's cookie textures back and forth every changeTime seconds, e.g. with three
 * textures the order is 0,1,2,1,0,1,2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LightControl : MonoBehaviour
{
    /// <summary>
    /// Starts at -1 so the first step shows texture 0.
    /// </summary>
    private int _cookieIndex = -1;
    private Light _light;
    private bool _isReverse;
    public float changeTime;
    public List<Texture> changeCookies;

    private void Start()
    {
        this._light = base.gameObject.GetComponent<Light>();
        if (this._light != null)
        {
            // The cycle only starts if a Light is on this object.
            base.InvokeRepeating("ChangeTex", this.changeTime, this.changeTime);
        }
    }

    private void ChangeTex()
    {
        if (this._isReverse)
        {
            this._cookieIndex--;
            if (this._cookieIndex < 0)
            {
                this._cookieIndex = 1;
                this._isReverse = false;
            }
        }
        else
        {
            this._cookieIndex++;
            // Needs at least two textures: with one, Count-2 is -1 and the indexer throws.
            if (this._cookieIndex >= this.changeCookies.Count)
            {
                this._cookieIndex = this.changeCookies.Count - 2;
                this._isReverse = true;
            }
        }
        this._light.cookie = this.changeCookies[this._cookieIndex];
    }
}
