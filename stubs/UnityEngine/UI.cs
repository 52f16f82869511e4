// A plain stand-in for the Unity engine, holding only the members that the scripts and the example call.
using System;

namespace UnityEngine.UI;

public class Slider : Component
{
    float current;
    public float maxValue = 1;
    /// <summary>
    /// Unity clamps from minValue, not 0.
    /// </summary>
    public float value { get => current; set => current = Math.Clamp(value, 0, maxValue); }
    public float normalizedValue => value / maxValue;
}

public class Image : Component
{
    public Color color;
}
