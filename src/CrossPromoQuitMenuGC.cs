/*
 * Holds the quit menu's cross-promotion image and name slots for Unity serialization.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class CrossPromoQuitMenuGC
{
    public RawImage[] appImage;
    public Text[] appNameText;
}
