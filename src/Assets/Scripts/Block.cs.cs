/*
 * Removes the block on any collision and spawns the Clock object.
 */
using UnityEngine;

public class Block : MonoBehaviour
{
    public GameObject Clock;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(gameObject);
        Instantiate(Clock);
    }
    
}
