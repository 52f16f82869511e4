/*
 * Holds a second health bar that starts full at 46 and loses one point per Lose2 call, updating
 * the bar each time.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour
{
	public int maxHealth2 = 46;
	public int currentHealth2;

	public HealthBar healthBar2;
	// Start is called before the first frame update
	void Start()
    {
        currentHealth2 = maxHealth2;
        healthBar2.SetMaxHealth(maxHealth2);
    }
    public void Lose2()
    {
        TakeDamage2(1);
    }
    void TakeDamage2(int damage2)
    {
        currentHealth2 -= damage2;
        healthBar2.SetHealth(currentHealth2);
    }
}
