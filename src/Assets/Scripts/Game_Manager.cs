using UnityEngine;
using UnityEngine.SceneManagement;

public class Game_Manager : MonoBehaviour
{
    /// <summary>
    /// Null until this object's Start runs; a later instance replaces it.
    /// </summary>
    public static Game_Manager State { get; private set; }

    // Start is called before the first frame update
    void Start()
    {
        State = this;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LoadScene(string scene)
    {
        SceneManager.LoadScene(scene);
    }


    public void Lose()
    {
        // The scene must be in the build settings to load by name.
        LoadScene("Game Over");
    }

    public void Win()
    {
        LoadScene("You Win");
    }
}
