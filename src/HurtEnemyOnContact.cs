using UnityEngine;

public class HurtEnemyOnContact : MonoBehaviour
{
    public int damageToGive; //how much damage to give to enemy on contact
    public float bounceOnEnemy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Enemy")
        {
            other.GetComponent<EnemyHealthManager>().giveDamage(damageToGive);
            // The bounce goes to the grandparent's Rigidbody2D, so this trigger must sit two
            // levels below the body. Horizontal speed is kept.
            transform.parent.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(transform.parent.parent.GetComponent<Rigidbody2D>().velocity.x, bounceOnEnemy);
        }
    }
}
