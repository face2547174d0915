/*
 * Moves the player sideways from raw input and keeps it on screen. On touching a trigger tagged
 * "Obje", it destroys itself and raises OnPlayerDeath.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public float speed = 15f;


    float maxX;
    float playerHalfSize;

    /// <summary>
    /// UI subscribes to this event to show the game-over screen.
    /// </summary>
    public event System.Action OnPlayerDeath;

    private void Start()
    {
        playerHalfSize = transform.localScale.x / 2;
        // Clamping to ±maxX keeps the whole player body inside the visible width.
        maxX = Camera.main.aspect * Camera.main.orthographicSize - playerHalfSize;
    }

    private void Update()
    {
        float move = Input.GetAxisRaw("Horizontal");
        float moveDistance = move * speed * Time.deltaTime;
        transform.position += new Vector3(moveDistance, 0, 0);

        if (transform.position.x > maxX)
        {
            transform.position = new Vector3(maxX, transform.position.y, transform.position.z);
        }
        else if (transform.position.x < -maxX)
        {
            transform.position = new Vector3(-maxX, transform.position.y, transform.position.z);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Obje")
        {
            print("hey");
            Destroy(gameObject);
            // The event is raised only when it has subscribers.
            if (OnPlayerDeath != null) OnPlayerDeath();
        }
    }
}
