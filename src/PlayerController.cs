using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float moveSpeed;
    public float jumpHeight;
    public float climbSpeed;

    public Transform groundCheck;
    public float groundCheckRadius;
    public LayerMask whatIsGround;
    private bool grounded;

    public float knockBack;
    public float knockBackLength;
    public float knockBackCount;
    public bool knockFromRight;

    public bool activeControl; //Alden or Yaya, whoever takes the keys
    public bool onLadder;
    private float gravityStore;
    private Rigidbody2D myRigidbody;
    private YayaDubController yaya;

    // Start is called before the first frame update
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
        gravityStore = myRigidbody.gravityScale;
        yaya = FindObjectOfType<YayaDubController>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only Alden switches control, so the two never both hold it.
        if(Input.GetKeyDown(KeyCode.Tab))
        {
            activeControl = !activeControl;
            yaya.activeControl = !activeControl;
        }

        grounded = Physics2D.OverlapCircle(groundCheck.position, groundCheckRadius, whatIsGround);

        // The keys are ignored while a hazard pushes the character away and up.
        if(knockBackCount > 0)
        {
            if(knockFromRight)
            {
                myRigidbody.velocity = new Vector2(-knockBack, knockBack);
            }
            else
            {
                myRigidbody.velocity = new Vector2(knockBack, knockBack);
            }
            knockBackCount -= Time.deltaTime;
        }
        else if(activeControl)
        {
            float move = Input.GetAxisRaw("Horizontal");
            myRigidbody.velocity = new Vector2(moveSpeed * move, myRigidbody.velocity.y);

            //face where it walks
            if(move > 0)
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else if(move < 0)
            {
                transform.localScale = new Vector3(-1f, 1f, 1f);
            }

            if(Input.GetKeyDown(KeyCode.Space) && grounded)
            {
                myRigidbody.velocity = new Vector2(myRigidbody.velocity.x, jumpHeight);
            }

            if(onLadder)
            {
                myRigidbody.velocity = new Vector2(myRigidbody.velocity.x, climbSpeed * Input.GetAxisRaw("Vertical"));
            }
        }
        else
        {
            //the one not in control stands still
            myRigidbody.velocity = new Vector2(0f, myRigidbody.velocity.y);
        }

        // No gravity while climbing; off the ladder the gravity it started with comes back.
        if(onLadder && activeControl)
        {
            myRigidbody.gravityScale = 0f;
        }
        else
        {
            myRigidbody.gravityScale = gravityStore;
        }
    }
}
