// A plain stand-in for the Unity engine, holding only the members that the scripts and the example call.
using System;

namespace UnityEngine.UI;

public class Slider : Component
{
    float current;
    public float minValue, maxValue = 1;
    public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
    public float normalizedValue => (value - minValue) / (maxValue - minValue);
}

public class Image : Component
{
    public Color color;
}
