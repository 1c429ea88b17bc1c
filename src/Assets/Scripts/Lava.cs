/*
 * Loads the "Game Over" scene when a collider named Player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Lava : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player")
        {
            SceneManager.LoadScene("Game Over");
        }
    }
}
