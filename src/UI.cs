/*
 * Shows the canvas with the rounded seconds survived when the Player dies, then reloads scene 0
 * when Space is pressed.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class UI : MonoBehaviour
{
    Player player;
    public GameObject canvas;
    public Text text;
    bool gameOver;

    private void Start()
    {
        player = FindAnyObjectByType<Player>();
        // This needs a Player in the scene when Start runs.
        player.OnPlayerDeath += GameOver;
    }

    private void Update()
    {
        if (gameOver && Input.GetKeyDown(KeyCode.Space))
        {
                SceneManager.LoadScene(0);
        }
    }

    void GameOver()
    {
        canvas.SetActive(true);
        // For example, 12.6 s shows as 13.
        text.text = Mathf.Round(Time.timeSinceLevelLoad).ToString();
        gameOver = true;
    }
}
