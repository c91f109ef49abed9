/*
 * Each frame, sets iPhoneSettings.screenCanDarken to false so the screen is kept from dimming.
 */
using Boo.Lang;
using System;
using UnityEngine;

[Serializable]
public class noSleep : MonoBehaviour
{
    public noSleep()
    {
    }

    public virtual void Update()
    {
        iPhoneSettings.screenCanDarken = false;
    }

    public virtual void Main()
    {
    }
}
