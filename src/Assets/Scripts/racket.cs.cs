/*
 * Moves the racket sideways from horizontal input, each physics step.
 */
using UnityEngine;

public class racket : MonoBehaviour
{
    #region Attributes
    public float speed = 150f;
    #endregion
    #region Methodes
    //don't update too fast like update
    void FixedUpdate()
    {
        float h = Input.GetAxisRaw("Horizontal");

        // No input gives zero velocity, so the racket stops at once.
        GetComponent<Rigidbody2D>().velocity = Vector2.right * h * speed;

    }
    #endregion
}
