/*
 * Serializable records: a color with a Price and a BUY flag, and a list of sprite renderers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class AllColorBUY
{
    public Color color;
    public int Price;
    public bool BUY;
}

[Serializable]
public class PlayerMode
{
    public List<SpriteRenderer> ModeGraphic;
}
