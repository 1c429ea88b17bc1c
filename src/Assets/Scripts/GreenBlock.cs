/*
 * Loads the "You Win" scene when a collider named Player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GreenBlock : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player")
        {
            SceneManager.LoadScene("You Win");
        }
    }
}
