/*
 * Moves an enemy back and forth along the x axis. It turns around when the circle at wallCheck
 * touches the whatIsWall layer, or when the circle at edgeCheck finds nothing of that layer ahead.
 */
using UnityEngine;

public class EnemyPatrol : MonoBehaviour
{
    public float moveSpeed;
    public bool moveRight;

    public Transform wallCheck;
    public float wallCheckRadius;
    public LayerMask whatIsWall;
    private bool hittingWall;
    private bool hittingEdge;

    public Transform edgeCheck;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        hittingWall = Physics2D.OverlapCircle(wallCheck.position, wallCheckRadius, whatIsWall);
        hittingEdge = Physics2D.OverlapCircle(edgeCheck.position, wallCheckRadius, whatIsWall);

        // The direction flips on each frame this holds, so a check point that stays in contact
        // turns the enemy again every frame.
        if(hittingWall || !hittingEdge)
        {
            moveRight = !moveRight;
        }

        if(moveRight)
        {
            // A negative x scale mirrors the sprite while moving right. Only x velocity is set,
            // and the body's y velocity is kept so gravity still acts.
            transform.localScale = new Vector3(-1f, 1f, 1f);
            GetComponent<Rigidbody2D>().velocity = new Vector2(moveSpeed, GetComponent<Rigidbody2D>().velocity.y);
        }
        else
        {
            transform.localScale = new Vector3(1f, 1f, 1f);
            GetComponent<Rigidbody2D>().velocity = new Vector2(-moveSpeed, GetComponent<Rigidbody2D>().velocity.y);
        }
    }
}
