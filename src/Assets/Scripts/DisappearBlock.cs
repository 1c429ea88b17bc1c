using UnityEngine;

public class DisappearBlock : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {

        //try and find a Player in objects we bump into
        if (collision.gameObject.GetComponent<Player>())             
        {
            // Destroys this block, not the player; any object with a Player component triggers it.
            Destroy(gameObject);
        }
    }
}
