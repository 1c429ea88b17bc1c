/*
 * Moves the player each frame and shows descriptions of what it looks at, using the Rigidbody
 * cached in Start. Update writes the distances to greenBlock and startBlock into two Text fields,
 * sets velocity from the movement axes and turns with mouse X. A one-unit downward ray sets
 * canJump when it hits a Floor-tagged collider, and that flag gates the Space jump. A 25-unit
 * forward ray maps a hit collider's name to a description shown in the scene's Highlighted Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    //Definitions
    public float speed = 3;
    const string StartDistanceLabel = "Distance from Start: ";
    private Rigidbody rb;
    private string highlightText = "Look at An Object to Learn About It!";
    private string DisBlockText = "Disappearing Block: Disappears when you touch it";
    private string PairCanText = "Pair Can: Destroys another Pair Can when they touch each other";
    private string RotBlockText = "Rotating Block: Destroys itself when rotated 90 degrees (NOT WORKING)";
    private string GBlockText = "Green Block: If you touch it, you win!";
    private string TrampText = "Trampoline: A Big, Bouncy Trampoline!";
    private bool canJump = false;
    private Text descText;

    //Game Objects
    public GameObject greenBlock;
    public GameObject startBlock;

    //UI Text
    public Text v2GText;
    public Text DFS;

    // Start is called before the first frame update
    void Start()
    {
        // Update reads and writes velocity through rb, so this object needs a Rigidbody.
        rb = gameObject.GetComponent<Rigidbody>();
    }
    void FixedUpdate()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        //Update Distances from Goal and Start
        Vector3 greenDistance = greenBlock.transform.position-gameObject.transform.position;
        Vector3 startDistance = startBlock.transform.position-gameObject.transform.position;
        v2GText.text = "Distance to Goal: " + greenDistance.magnitude.ToString();
        DFS.text = StartDistanceLabel + startDistance.magnitude.ToString();
       
        
       
        
        //Movement
        Vector3 forwardM = gameObject.transform.forward;
        Vector3 rightM = gameObject.transform.right;
        // Axes range from -1 to 1, so with speed 3 and both axes at 1 the horizontal speed is
        // about 4.24. Keeping the current y velocity leaves gravity and jumps intact.
        rb.velocity = (Input.GetAxis("Vertical") * forwardM * speed) + (Input.GetAxis("Horizontal") * rightM * speed)+ new Vector3(0,rb.velocity.y,0);
        transform.Rotate(new Vector3(0,Input.GetAxis ("Mouse X") , 0)); //Playable Mouse Controls!

        //Jumping
        Ray ray;
        ray = new Ray();
        ray.origin = gameObject.transform.position;
        ray.direction = gameObject.transform.up*-1f;
        RaycastHit hit;
        Debug.DrawLine(ray.origin, ray.origin+ray.direction*200, Color.green);
        if (Physics.Raycast(ray, out hit, 1.0f))
        {
            if (hit.collider.tag=="Floor")
            {
                canJump=true;
            }
        }
        else
        {
             // Only a miss clears canJump, so a hit on a surface without the Floor tag leaves it
             // unchanged.
             canJump=false;
        }

        //Object Descriptions (Raycast)
        Ray rayObject = new Ray();
        rayObject.origin = gameObject.transform.position;
        rayObject.direction = gameObject.transform.forward;
        Debug.DrawLine(rayObject.origin, rayObject.origin+rayObject.direction*200, Color.blue);
           //Inefficient!!!
        Text[] txts = FindObjectsOfType<Text>();
        // If several Texts share the name, the last one found is used.
        for (int i=0;i<txts.Length;i++)
        {
            if (txts[i].name=="Highlighted Text")
            {
                descText=txts[i];
            }
        }
        // Reset each frame so the text falls back to the prompt when no named object is in view.
        descText.text=highlightText;
        if (Physics.Raycast(rayObject, out hit, 25)) //Long Range!
        {
            if (hit.collider.name=="Disappearing Block")
            {
                descText.text=DisBlockText;
            }
            else if (hit.collider.name=="PairCan")
            {
                descText.text=PairCanText;
            }
            else if (hit.collider.name=="Rotating Block")
            {
                descText.text = RotBlockText;
            }
            else if(hit.collider.name=="Green Block")
            {
                 descText.text=GBlockText;
            }
            else if (hit.collider.name=="Trampoline")
            {
                descText.text=TrampText;
            }
        }

        //Activate Jump
        if (Input.GetKeyDown (KeyCode.Space)&& canJump)
        {
            // An impulse changes velocity at once by 6 divided by the Rigidbody mass.
            rb.AddForce(new Vector3(0f,6,0f),ForceMode.Impulse);
        }
    }
}
