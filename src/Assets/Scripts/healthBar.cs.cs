/*
 * Maps an integer health to a UI slider and tints its fill from a gradient by the fraction left.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public Slider slider;
    public Gradient gradient;

    public Image fill;
 
    public void SetMaxHealth(int health)
	{
        slider.maxValue = health;
        slider.value = health;
        fill.color = gradient.Evaluate(1f);
	}
    public void SetHealth(int health)
    {
        slider.value = health;
        // 50 of 100 gives 0.5, the gradient's midpoint.
        fill.color = gradient.Evaluate(slider.normalizedValue);
    }
}
