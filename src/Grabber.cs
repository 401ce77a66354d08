/*
 * Lets the holder grab a rigidbody tagged Movable in front of it with the B key and drag it while
 * B is held. A raycast on key press picks the object and keeps the hit in a field. Each frame
 * while grabbed, the object is pulled toward the holder. The grab ends when B is released or when
 * the two are more than 2 units apart.
 */
using UnityEngine;

public class Grabber : MonoBehaviour
{
    public bool grabbed;
    RaycastHit2D hit;
    public float hitDistance = 2f;
    public Transform holdPoint;
    public float pushForce;
    public float pullforce;
    public float throwForce;

    float carryMass;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.B) && !grabbed)
        {
            //Raycast check
            Physics2D.queriesStartInColliders = false;
            // The ray points along localScale.x, so the sign of the scale picks left or right.
            // Turning off queriesStartInColliders stops the ray from hitting the holder's own
            // collider.
            hit = Physics2D.Raycast(transform.position, Vector2.right * transform.localScale.x, hitDistance);

            if(hit.collider != null && hit.collider.tag == "Movable")
            {
                grabbed = true;
            }
        }

        if(Input.GetKeyUp(KeyCode.B) && grabbed)
        {
            grabbed = false;

            GetComponent<Rigidbody2D>().drag = 0f;
        }

        if(grabbed)
        {
            Vector2 handleDir = transform.position - hit.collider.gameObject.transform.position;
            float d = handleDir.magnitude;
            // handleDir points from the object to the holder, so adding ndir to the object's
            // velocity pulls it toward the holder.
            Vector2 ndir = handleDir.normalized;

            if(d > 2f)
            {
                grabbed = false;
                GetComponent<Rigidbody2D>().drag = 0f;
            }
            else if(d > 1f)
            {
                float moveForce = 30f;
                // Example: d = 1.6 gives 0.3 extra, so moveForce is 30.3, scaled by frame time.
                // Within 1 unit no pull is applied.
                float enhanceMoveForce = (d - 1f) / 2f;

                if(enhanceMoveForce > 20f)
                {
                    enhanceMoveForce = 20f;
                }
                moveForce += enhanceMoveForce;
                
                // The holder's drag grows with the carried mass, slowing it more for heavier
                // objects; drag is reset to 0 when the grab ends.
                transform.gameObject.GetComponent<Rigidbody2D>().drag = hit.collider.gameObject.GetComponent<Rigidbody2D>().mass * 30;
                hit.collider.gameObject.GetComponent<Rigidbody2D>().velocity += ndir * (moveForce * Time.deltaTime);
            }

        }
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawLine(transform.position, transform.position + Vector3.right * transform.localScale.x * hitDistance);
    }
}
