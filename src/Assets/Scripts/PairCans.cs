using UnityEngine;

public class PairCans : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {

        //try and find another Pair Can in objects we bump into
        if (collision.gameObject.GetComponent<PairCans>())             
        {
            // Both cans get the collision, so the pair destroys each other.
            Destroy(gameObject);
        }
    }
}
