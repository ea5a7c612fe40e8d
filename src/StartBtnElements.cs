/*
 * Pairs a LogoAnimationAnimEvent and a CrossPromotionAnimEvent reference in one serializable
 * field.
 */
using UnityEngine;
using System;

[Serializable]
public class StartBtnElements
{
    public LogoAnimationAnimEvent logoEvent;
    public CrossPromotionAnimEvent crossEvent;
}
