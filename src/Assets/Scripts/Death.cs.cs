using UnityEngine;

public class Death : MonoBehaviour
{
    public int lives = 3;
    public GameObject Player;
    public GameObject Player2;
    // Start is called before the first frame update
    public void Start()
    {
        // Replaces whatever was assigned in the inspector with the first object tagged "Player".
        Player = GameObject.FindGameObjectWithTag("Player");
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag=="Bad")
        {
            lives--;
        }
        if (col.gameObject.tag == "Boomb")
        {
            lives--;
            // Spawns a fresh Player2 at the world origin on every bomb hit.
            Instantiate(Player2, new Vector2(0f, 0f), Quaternion.identity);
        }
    }

    // Update is called once per frame
    private void Update()
    {
        
    }
}
