/*
 * A trigger zone that costs whatever enters it ten health through Ball.Lose and, when it is the
 * Player, puts ball and racket back where they started.
 */
using UnityEngine;

public class GameOverZone : MonoBehaviour
{
    private Vector2 ballInitialPosition;
    private Vector2 racketInitialPosition;
    public GameObject Ball;
    public GameObject Racket;
    #region Methodes
    private void Start()
    {
        // Start positions are stored once for every reset.
        ballInitialPosition = Ball.transform.position;
        racketInitialPosition = Racket.transform.position;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        collision.GetComponent<Ball>().Lose();
        if (collision.transform.CompareTag("Player"))
        {
            
            Ball.transform.position = ballInitialPosition;
            Racket.transform.position = racketInitialPosition;
        }
    }
    #endregion
}
