/*
 * Runs the ball for this level the same way as the main ball: launch upward, angled racket
 * bounces, speed changes on FAST and SLOW contacts, and a block counter. Lose from outside
 * triggers takes ten from the first bar; each block hit takes one from the second and raises
 * score. The frame check in Update ends the round with the win or game-over panel.
 */
using UnityEngine;

public class Ball2 : MonoBehaviour
{
    #region Attributes
    public float speed = 100f;
    public float speed2 = 200f;
    public GameObject IMSPEED;

    public int maxHealth = 100;
    public int currentHealth;
    public HealthBar healthBar;

    public int maxHealth2 = 44;
    public int currentHealth2;
    public HealthBar healthBar2;

    public GameObject GamOverPanel;
    public GameObject WinPanel;
    public int score = 0;

    #endregion
    // Use this for initialization
    void Start()
    {

        currentHealth2 = maxHealth2;
        healthBar2.SetMaxHealth(maxHealth2);

        currentHealth = maxHealth;
        healthBar.SetMaxHealth(maxHealth);

        GetComponent<Rigidbody2D>().velocity = Vector2.up * speed;
    }
    float hitFactor(Vector2 ballPos, Vector2 racketPos, float racketWidth)
    {
        // A hit at the racket centre gives 0 and a straight upward bounce; hits farther out tilt
        // the path more.
        return (ballPos.x - racketPos.x) / racketWidth;
    }
    private void Update()
    {
        // With the default 44, the win panel shows after the 44th block hit.
        if (score >= maxHealth2)
        {
            WinPanel.SetActive(true);
            Destroy(this.gameObject);
        }
        if (currentHealth <= 0)
        {
            GamOverPanel.SetActive(true);
            Destroy(this.gameObject);
        }
    }
    #region Methodes

    void TakeDamage(int damage)
    {
        currentHealth -= damage;
        healthBar.SetHealth(currentHealth);
    }
    public void Lose()
    {
        TakeDamage(10);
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
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.name == "Racket")
        {
            Vector2 dir = new Vector2(hitFactor(transform.position,
            col.transform.position,
            col.collider.bounds.size.x), 1).normalized;
            GetComponent<Rigidbody2D>().velocity = dir * speed;
        }
        if (col.gameObject.tag == "FAST")
        {
            Instantiate(IMSPEED);
            // Doubles plus one, 100 to 201, but only from the next racket bounce.
            speed += speed + 1;


        }
        if (col.gameObject.tag == "SLOW")
        {
            speed -= (speed + 1) / 2;
        }
        if (col.gameObject.tag == "Block")
        {
            score++;
            Lose2();
        }
    }
    #endregion
}
