using UnityEngine;

public class RotatingBlock : MonoBehaviour
{
    private Transform t;
    private float zRot;
    // Start is called before the first frame update
    void Start()
    {
        t= GetComponent<Transform>();
        zRot=90;
        // Runs only once, in Start, so later rotation is never checked.
        if (t.rotation.z>90)
        {
            Destroy(gameObject);
        }
    }
}
