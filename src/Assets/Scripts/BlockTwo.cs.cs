/*
 * Removes the block on collision, spawning Clock2 in its place.
 */
using UnityEngine;

public class BlockTwo : MonoBehaviour
{
    public GameObject Clock2;
    private void OnCollisionEnter2D(Collision2D collisionInfo)
    {
        Destroy(gameObject);
        Instantiate(Clock2);
    }
}
