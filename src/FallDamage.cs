using UnityEngine;

public class FallDamage : MonoBehaviour
{
    public float damageMultiplier;
    public float damageVelocity;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // Only the vertical part of the impact speed counts.
        damageVelocity = Mathf.Abs(other.relativeVelocity.y);

        //only take falldamage if you hit hard enough
        if(damageVelocity > 20f)
        {
            if(gameObject.name == "Player")
            {
                // The cast happens before the division, so 45 gives 45 / 20 = 2 damage, and any
                // speed just over 20 costs 1.
                HealthManager.HurtAlden((int) damageVelocity / 20);
            }
            
            else if(gameObject.name == "YayaDub")
            {
                HealthManager.HurtYaya((int) damageVelocity / 20);
            }
        }
    }
}
