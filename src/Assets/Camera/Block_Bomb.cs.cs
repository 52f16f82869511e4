/*
 * A trigger block that, when the ball tagged Player enters it, costs the ball ten health, returns
 * ball and racket to their start positions, spawns two effect objects and removes itself.
 */
using UnityEngine;

public class Block_Bomb : MonoBehaviour
{
    private Vector2 ballInitialPosition;
    private Vector2 racketInitialPosition;
    public GameObject Kapum; 
    public GameObject Explosion;
    public GameObject Ball;
    public GameObject Racket;
    #region Methodes
    private void Start()
    {
        // These positions are captured once at start, so each later reset returns to these spots.
        ballInitialPosition = Ball.transform.position;
        racketInitialPosition = Racket.transform.position;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.CompareTag("Player"))
        {
            collision.GetComponent<Ball>().Lose();
            Ball.transform.position = ballInitialPosition;
            Racket.transform.position = racketInitialPosition;

            Instantiate(Explosion);
            Instantiate(Kapum);

            Destroy(gameObject);

        }
    }
    #endregion
}
