/*
 * Damages whichever of the two characters enters the trigger, found by GameObject name. It also
 * starts that character's knockback, with the side chosen by relative x position.
 */
using UnityEngine;

public class HurtPlayerOnContact : MonoBehaviour
{
    public int damageToGive; //how much damage to give to player on contact
    public float damageDelay = 1f;

    void Start()
    {
        
    }

    void HurtShake()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.name == "Player")
        {
            HealthManager.HurtAlden(damageToGive);
            PlayerController theAlden = other.GetComponent<PlayerController>();
            // Knockback starts even when HealthManager dropped the damage during its cooldown.
            theAlden.knockBackCount = theAlden.knockBackLength;
            // A character left of this object is pushed from the right; equal x counts as from the
            // left.
            if(other.transform.position.x < transform.position.x) //player is on the left
            {
                theAlden.knockFromRight = true;
            }
            else
            {
                theAlden.knockFromRight = false;
            }
        }
        if(other.name == "YayaDub")
        {
            HealthManager.HurtYaya(damageToGive);
            YayaDubController yaya = other.GetComponent<YayaDubController>();
            yaya.knockBackCount = yaya.knockBackLength;
            if(other.transform.position.x < transform.position.x) 
            {
                yaya.knockFromRight = true;
            }
            else
            {
                yaya.knockFromRight = false;
            }
        } 
    }

    void Update()
    {
    }
}
